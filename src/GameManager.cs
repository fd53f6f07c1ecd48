using UnityEngine;
using UnityEngine.UI;

public class GameManager : MonoBehaviour
{
    /// <summary>
    /// Set in Awake and cleared in OnDestroy, so other scripts must not read it before this object
    /// has awoken.
    /// </summary>
    public static GameManager gm;
    public int power = 100;//体力值
    public int gold = 50;//金币

    public int heart;//判断结局字段

    public int totalDay = 30;//总天数

    void Awake()
    {
        gm = this;
    }
    private void OnDestroy()
    {
        gm = null;
    }
    // Start is called before the first frame update
    void Start()
    {

    }
    // Update is called once per frame
    void Update()
    {

    }
}
