/*
 * Ending screen: on show it reads GameManager.gm.heart and activates exactly one of four root
 * objects, chosen by the threshold band the value falls in.
 */
using UnityEngine;

public class UIEnd : UIBase
{
    public GameObject root1;
    public GameObject root2;
    public GameObject root3;
    public GameObject root4;

    public int end1Heart=20;
    public int end2Heart = 40    ;
    public int end3Heart =60;
    public int end4Heart = 100;

    /// <summary>
    /// The flags map one-to-one onto the four roots, and RefreshEnd always passes a single true.
    /// </summary>
    public void SetEndRoot(bool root1, bool root2, bool root3, bool root4)
    {
        this.root1.SetActive(root1);
        this.root2.SetActive(root2);
        this.root3.SetActive(root3);
        this.root4.SetActive(root4);
    }

    public override void OnShow()
    {
        base.OnShow();
        RefreshEnd(GameManager.gm.heart);
    }

    /// <summary>
    /// With the defaults of 20, 40 and 60, a heart of 45 fails the first two tests and shows root3;
    /// 60 or more shows root4.
    /// </summary>
    private void RefreshEnd(int heart) {
        if (heart < end1Heart)
        {
            SetEndRoot(true, false, false, false);
        }
        else if(end1Heart<=heart&&heart<end2Heart)
        {
            SetEndRoot(false, true, false, false);
        }
        else if (end2Heart<=heart&&heart < end3Heart)
        {
            SetEndRoot(false, false, true, false);
        }
        else if (heart >= end3Heart)
        {
            SetEndRoot(false, false, false, true);
        }
    }

    public void Again()
    {
        UIManager.uiManager.uiPrompt.Show("谢谢游玩");
    }
}
