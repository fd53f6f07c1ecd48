using UnityEngine;
using UnityEngine.UI;

public class UIManager : MonoBehaviour
{
    public static UIManager uiManager;
    public UIStart uiStart;
    public UIHome uiHome;
    public UIEnd uiEnd;
    public UIPrompt uiPrompt;
    public UIWork uiWork;
    public UIComputer uiComputer;
    public UIShop uiShop;
    public UIPick uiPick;
    public UIPhone uiPhone;

    void Awake()
    {
        uiManager = this;
    }
    private void OnDestroy()
    {
        uiManager = null;
    }
    // Start is called before the first frame update
    void Start()
    {
        // Start screen shown and home and end hidden in Start, after every panel's Awake, so the
        // static references are set.
        uiStart.Show();
        uiHome.Hide();
        uiEnd.Hide();
    }

    // Update is called once per frame
    void Update()
    {

    }
}
