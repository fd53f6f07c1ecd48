/*
 * Shop with four one-time items: Show opens the main page with only the unbought items visible,
 * or, once all four are bought, only prompts that the cart is empty. Each Buy method calls DoBuy,
 * which checks affordability again. On success it applies the gain and the cost and closes both
 * the shop and the computer; on failure it shows the item's failure text.
 */
using UnityEngine;

public class UIShop : UIBase
{

    private ActionData currentData;
    public ActionData fatherData;
    public ActionData motherData;
    public ActionData wifeData;
    public ActionData selfData;

    private bool fatherState = true;
    private bool motherState = true;
    private bool wifeState = true;
    private bool selfState = true;

    public GameObject mainRoot;
    public GameObject carRoot;
    public GameObject fatherRoot;
    public GameObject motherRoot;
    public GameObject wifeRoot;
    public GameObject selfRoot;


    public void Show(ActionData data)
    {
        if (fatherState == false && motherState == false && wifeState == false && selfState == false)
        {
            UIManager.uiManager.uiPrompt.Show("购物车已清空。");
            return;
        }
        Show();
        currentData = data;
        // Each opening returns to the main page, even if the cart page was showing last.
        mainRoot.SetActive(true);
        carRoot.SetActive(false);
        fatherRoot.SetActive(fatherState);
        motherRoot.SetActive(motherState);
        wifeRoot.SetActive(wifeState);
        selfRoot.SetActive(selfState);
    }
    public void OpenShopCar()
    {
        mainRoot.SetActive(false);
        carRoot.SetActive(true);
    }

    public void BuySuccess(ActionData data)
    {
        UIManager.uiManager.uiHome.AddData(data);
        UIManager.uiManager.uiHome.CostData(data);
        UIManager.uiManager.uiPrompt.Show(data.success);
        // Closing the computer as well leaves the home panel, which stayed active while the
        // computer was open.
        UIManager.uiManager.uiShop.Hide();
        UIManager.uiManager.uiComputer.Hide();
    }
    public bool DoBuy(ActionData data)
    {
        if (UIManager.uiManager.uiHome.IfContinue(data))
        {
            BuySuccess(data);
            return true;
        }
        else
        {
            // On failure the shop stays open, so another item can be tried.
            UIManager.uiManager.uiPrompt.Show(data.field);
            return false;
        }
     }

    public void BuySelf()
    {
        // The item is marked bought only when its purchase succeeds, so a failed one keeps it in the
        // shop.
        if (DoBuy(selfData)) selfState = false;
    }
    
    public void BuyFather()
    {
        if (DoBuy(fatherData)) fatherState = false;
    }

    public void BuyMother()
    {
        if (DoBuy(motherData)) motherState = false;
    }

    public void BuyWife()
    {
        if (DoBuy(wifeData)) wifeState = false;
    }
}
