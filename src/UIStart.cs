/*
 * Title panel whose overrides only call the base hooks; OnClickStart shows the home panel and
 * hides this one.
 */
using UnityEngine;
using UnityEngine.UI;

public class UIStart : UIBase
{
    /// <summary>
    /// 显示UI
    /// </summary>
    public override void OnShow()
    {
        base.OnShow();
    }

    public override void OnHide()
    {
        base.OnHide();
    }

    public override void OnUpdate()
    {
        base.OnUpdate();
    }

    public void OnClickStart()
    {
        UIManager.uiManager.uiHome.Show();
        Hide();
    }
}
