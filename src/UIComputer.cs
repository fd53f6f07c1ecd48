/*
 * Computer menu: each Do method asks uiHome.IfContinue whether the player can pay the action's
 * cost, then opens the matching panel with that ActionData or shows the action's failure text in
 * the prompt.
 */
using UnityEngine;

public class UIComputer : UIBase
{
    public ActionData workData;
    public ActionData shopData;
    public ActionData pickData;

    public void Back()
    {
        Hide();
        UIManager.uiManager.uiHome.Show();
    }
    public void DoWork()
    {
        // Only the check happens here; the panel that is opened applies the gain and deducts the
        // cost when the action completes.
        if (UIManager.uiManager.uiHome.IfContinue(workData))
        {
            UIManager.uiManager.uiWork.Show(workData);
        }
        else
        {
            UIManager.uiManager.uiPrompt.Show(workData.field);
        }

    }

    public void DoShop()
    {
        if (UIManager.uiManager.uiHome.IfContinue(shopData))
        {
            UIManager.uiManager.uiShop.Show(shopData);
        }
        else
        {
            UIManager.uiManager.uiPrompt.Show(shopData.field);
        }
    }

    public void DoBuyPick()
    {
        if (UIManager.uiManager.uiHome.IfContinue(pickData))
        {
            UIManager.uiManager.uiPick.Show(pickData);
        }
        else
        {
            UIManager.uiManager.uiPrompt.Show(pickData.field);
        }
    }


}
