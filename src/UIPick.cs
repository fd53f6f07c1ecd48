/*
 * Ticket panel that allows one purchase: after Buy, isBuySuccess is false, and later Show calls
 * only display a completion prompt instead of opening.
 */
using UnityEngine;

public class UIPick : UIBase
{
    private ActionData currentData;
    public bool isBuySuccess = true;

    public void Show(ActionData data)
    {
        if (isBuySuccess == false)
        {
            UIManager.uiManager.uiPrompt.Show("购票完成");
        }
        else
        {
            Show();
            currentData = data;
        }
    }
    public void Buy()
    {
        // There is no affordability check here; the computer's DoBuyPick makes it before opening
        // this panel.
        BuySuccess(currentData);
        isBuySuccess = false;
    }
    public void BuySuccess(ActionData data)
    {
        UIManager.uiManager.uiHome.AddData(data);
        UIManager.uiManager.uiHome.CostData(data);
        UIManager.uiManager.uiPrompt.Show(data.success);
        UIManager.uiManager.uiPick.Hide();
        UIManager.uiManager.uiComputer.Hide();
    }
}
