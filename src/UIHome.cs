/*
 * ActionData describes an action as an amount added to one stat and a cost paid from another, with
 * success and failure messages. UIHome shows power, gold and days from GameManager.gm and is the
 * hub the other panels use to check affordability, apply gains and deduct costs. NextStep advances
 * a day and restores power, and it switches to the ending once the day counter drops below zero.
 */
using UnityEngine;
using UnityEngine.UI;

[System.Serializable]
public class ActionData
{
    public int addValue;
    public DataType addType;
    public DataType costType;
    /// <summary>
    /// With the default of -1, IfContinue passes whenever the stat is at least -1, and CostData
    /// then adds 1 to that stat.
    /// </summary>
    public int costValue = -1;
    public string success="成功";
    public string field="失败";
}
public class UIHome : UIBase
{
    public Text powerTxt;
    public Text goldTxt;
    public Text dayTxt;
    public ActionData callData;
    public GameObject ComputerRoot;

    public void AddPower(int value)
    {
        GameManager.gm.power += value;
        powerTxt.text = GameManager.gm.power.ToString();
    }
    public void AddGold(int value)
    {
        GameManager.gm.gold += value;
        goldTxt.text = GameManager.gm.gold.ToString();
    }
    public void AddDay(int value)
    {
        GameManager.gm.totalDay += value;
        dayTxt.text = GameManager.gm.totalDay.ToString();
    }
    public bool IfContinue(ActionData data)
    {
        // A stat equal to the cost passes: power 30 with costValue 30 returns true, and CostData
        // then leaves 0.
        return GetCurrentData(data.costType) >= data.costValue;
    }


    public int GetCurrentData(DataType type)
    {
        switch (type)
        {
            case DataType.power: return GameManager.gm.power;
            case DataType.gold: return GameManager.gm.gold;
            case DataType.day: return GameManager.gm.totalDay;
            // Heart has no case, so a heart cost always reads as 0.
            default: return 0;
        }
    }
    
    public void CostData(ActionData data)
    {
        switch (data.costType)
        {
            case DataType.power:
                AddPower(-data.costValue);
                break;
            case DataType.gold:
                AddGold(-data.costValue);
                break;
            case DataType.day:
                AddDay(-data.costValue);
                break;
            default: break;
        }
    }

    public void AddData(ActionData data)
    {
        switch (data.addType)
        {
            case DataType.power:
                AddPower(data.addValue);
                break;
            case DataType.gold:
                AddGold(data.addValue);
                break;
            case DataType.day:
                AddDay(data.addValue);
                break;
            // Heart updates no text, because this screen shows only power, gold and days.
            case DataType.heart:GameManager.gm.heart+= data.addValue; break;
            default: break;
        }
    }

    public override void OnShow()
    {
        base.OnShow();
        RefreshUI();
    }

    public void RefreshUI()
    {
        powerTxt.text = GameManager.gm.power.ToString();
        goldTxt.text = GameManager.gm.gold.ToString();
        dayTxt.text = GameManager.gm.totalDay.ToString();
    }

    public void OpenComputer()
    {
        UIManager.uiManager.uiComputer.Show();
    }
    public void OpenPhone()
    {
        UIManager.uiManager.uiPhone.Show(callData);
    }

    /// <summary>
    /// The call completes at once, with no separate panel to finish it: the check is followed
    /// immediately by the gain and the cost.
    /// </summary>
    public void DoCall()
    {
        if (IfContinue(callData))
        {
            BuySuccess(callData);
        }
        else
        {
            UIManager.uiManager.uiPrompt.Show(callData.field);
        }

    }

    public void BuySuccess(ActionData data)
    {
        UIManager.uiManager.uiHome.AddData(data);
        UIManager.uiManager.uiHome.CostData(data);
        UIManager.uiManager.uiPrompt.Show(data.success);
    }

    public void NextStep()
    {
        
        // With totalDay 1 the counter drops to 0 and play continues; with 0 it drops to -1 and the
        // ending is shown.
        AddDay(-1);
        // Power is increased by 100, not reset, so any unspent power carries over.
        AddPower(100);
        if (GameManager.gm.totalDay < 0)
        {
            Hide();
            UIManager.uiManager.uiEnd.Show();
        }
        else
        {
            UIManager.uiManager.uiPrompt.Show("又过了一天");
            RefreshUI();
        }

    }
}
