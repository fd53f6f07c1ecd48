/*
 * Work panel that stores its action; AnimEnd closes it and the computer, applies the gain and then
 * the cost, and shows the success text.
 */
using UnityEngine;

public class UIWork : UIBase
{
    private ActionData currentData;

    public void Show(ActionData data)
    {
        Show();
        currentData = data;
       
    }

    public void AnimEnd() {
        Hide();
        UIManager.uiManager.uiComputer.Hide();
        UIManager.uiManager.uiHome.AddData(currentData);
        UIManager.uiManager.uiHome.CostData(currentData);
        UIManager.uiManager.uiPrompt.Show(currentData.success);
    }
}
public enum DataType { power,gold,day,heart};
