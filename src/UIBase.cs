/*
 * Panel base class: Show runs the one-time OnInit hook on first display, then activates the object
 * and calls OnShow; Hide deactivates it and then calls OnHide; Update forwards each frame to
 * OnUpdate.
 */
using UnityEngine;
using UnityEngine.UI;

public class UIBase : MonoBehaviour
{
    private bool isInit = false;

    void Start()
    {

    }

    void Update()
    {
        OnUpdate();
    }
    /// <summary>
    /// 显示UI
    /// </summary>
    public void Show()
    {
        // The isInit flag makes OnInit run once per instance, however often Show is called.
        if (isInit == false)
        {
            isInit = true;
            Init();
        }

        gameObject.SetActive(true);

        OnShow();
    }
    /// <summary>
    /// 初始化
    /// </summary>
    protected void Init()
    {
        OnInit();
    }
    protected virtual void OnInit() { }
    /// <summary>
    /// 隐藏UI
    /// </summary>
    public void Hide()
    {
        gameObject.SetActive(false);

        OnHide();
    }
    public virtual void OnShow()
    {

    }
    public virtual void OnHide()
    {

    }
    public virtual void OnUpdate()
    {

    }
}
