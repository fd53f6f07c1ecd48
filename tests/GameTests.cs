/*
 * Drives the game's panels through the same parameterless click methods the console loop calls,
 * then checks GameManager's numbers, which panels and roots are active, and the prompt text. Each
 * test gets a newly loaded scene from the field initializer, and AssertPrompt both checks the
 * prompt and calls Hide on it before the test goes on.
 */
using UnityEngine;
using Xunit;

// GameManager.gm and UIManager.uiManager are static: one scene at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class GameTests
{
    /// <summary>
    /// xUnit creates a new GameTests for each test, so every test runs Scene.Load again: the
    /// inspector values are set, and Awake and Start are sent.
    /// </summary>
    private readonly UIManager ui = Scene.Load();
    private GameManager gm => GameManager.gm;

    private static bool Active(MonoBehaviour panel) => panel.gameObject.activeSelf;

    private void AssertPrompt(string content)
    {
        Assert.True(Active(ui.uiPrompt));
        Assert.Equal(content, ui.uiPrompt.content.text);
        ui.uiPrompt.Hide();
    }

    [Fact]
    public void StartOpensHome()
    {
        Assert.True(Active(ui.uiStart));
        Assert.False(Active(ui.uiHome) || Active(ui.uiEnd));
        ui.uiStart.OnClickStart();
        Assert.True(Active(ui.uiHome));
        Assert.False(Active(ui.uiStart));
        Assert.Equal(("100", "50", "30"), (ui.uiHome.powerTxt.text, ui.uiHome.goldTxt.text, ui.uiHome.dayTxt.text));
    }

    [Fact]
    public void ComputerOpensAndGoesBack()
    {
        ui.uiStart.OnClickStart();
        ui.uiHome.OpenComputer();
        Assert.True(Active(ui.uiComputer));
        ui.uiComputer.Back();
        Assert.False(Active(ui.uiComputer));
        Assert.True(Active(ui.uiHome));
    }

    [Fact]
    public void WorkPaysGoldForPower()
    {
        ui.uiStart.OnClickStart();
        ui.uiHome.OpenComputer();
        ui.uiComputer.DoWork();
        Assert.True(Active(ui.uiWork));
        ui.uiWork.AnimEnd();
        // workData costs power 50 and adds gold 100, so from the opening power 100 and gold 50 the
        // result is power 50 and gold 150.
        Assert.Equal((50, 150), (gm.power, gm.gold));
        Assert.Equal(("50", "150"), (ui.uiHome.powerTxt.text, ui.uiHome.goldTxt.text));
        Assert.False(Active(ui.uiWork) || Active(ui.uiComputer));
        AssertPrompt("成功");

        // One point below workData's power cost of 50, so the work must be refused.
        gm.power = 49;
        ui.uiComputer.DoWork();
        AssertPrompt("失败");
        Assert.False(Active(ui.uiWork));
    }

    [Fact]
    public void ShopSellsEachGiftOnce()
    {
        var shop = ui.uiShop;
        ui.uiComputer.DoShop();
        Assert.True(shop.mainRoot.activeSelf && !shop.carRoot.activeSelf);
        Assert.All(new[] { shop.fatherRoot, shop.motherRoot, shop.wifeRoot, shop.selfRoot }, root => Assert.True(root.activeSelf));
        shop.OpenShopCar();
        Assert.True(shop.carRoot.activeSelf && !shop.mainRoot.activeSelf);

        gm.gold = 400;
        shop.BuyFather();
        // fatherData costs gold 100 and adds heart 10, so 400 gold becomes 300 and heart becomes
        // 10.
        Assert.Equal((10, 300), (gm.heart, gm.gold));
        Assert.False(Active(shop) || Active(ui.uiComputer));
        AssertPrompt("成功");
        shop.BuyMother();
        shop.BuyWife();
        shop.BuySelf();
        // Mother and wife each cost 100 gold and add 10 heart, and self costs 100 gold and adds 50
        // power. That leaves heart 30, gold 0 and power 100 + 50 = 150.
        Assert.Equal((30, 0, 150), (gm.heart, gm.gold, gm.power));
        ui.uiComputer.DoShop();
        Assert.False(Active(shop));
        AssertPrompt("购物车已清空。");
    }

    [Fact]
    public void UnaffordableGiftStaysInShop()
    {
        ui.uiComputer.DoShop();
        // Gold has not been raised here, and fatherData costs 100, so the purchase must fail.
        ui.uiShop.BuyFather();
        AssertPrompt("失败");
        ui.uiComputer.DoShop();
        Assert.True(ui.uiShop.fatherRoot.activeSelf);
    }

    [Fact]
    public void TicketIsBoughtOnce()
    {
        gm.gold = 300;
        ui.uiComputer.DoBuyPick();
        Assert.True(Active(ui.uiPick));
        ui.uiPick.Buy();
        // pickData costs gold 300 and adds heart 20, which uses up exactly the 300 gold set above.
        Assert.Equal((20, 0), (gm.heart, gm.gold));
        Assert.False(Active(ui.uiPick));
        AssertPrompt("成功");

        // Gold is enough again, so the refusal below depends only on the ticket having been
        // bought.
        gm.gold = 300;
        ui.uiComputer.DoBuyPick();
        Assert.False(Active(ui.uiPick));
        AssertPrompt("购票完成");
    }

    [Fact]
    public void NextStepTakesADayAndEndsBelowZero()
    {
        ui.uiStart.OnClickStart();
        ui.uiHome.NextStep();
        Assert.Equal((29, 200), (gm.totalDay, gm.power));
        AssertPrompt("又过了一天");
        Assert.True(Active(ui.uiHome));

        // At day 0, this NextStep would take totalDay below zero, and the test expects uiEnd
        // instead of uiHome.
        gm.totalDay = 0;
        ui.uiHome.NextStep();
        Assert.False(Active(ui.uiHome));
        Assert.True(Active(ui.uiEnd));
    }

    [Fact]
    public void PhoneCallsHome()
    {
        ui.uiStart.OnClickStart();
        ui.uiHome.OpenPhone();
        Assert.True(Active(ui.uiPhone));
        ui.uiHome.DoCall();
        // callData costs gold 10 and adds heart 5, so 50 gold becomes 40. At 9 gold the call is
        // refused, and both values stay unchanged.
        Assert.Equal((5, 40), (gm.heart, gm.gold));
        AssertPrompt("成功");

        gm.gold = 9;
        ui.uiHome.DoCall();
        Assert.Equal((5, 9), (gm.heart, gm.gold));
        AssertPrompt("失败");
    }

    [Theory]
    [InlineData(19, 0)]
    [InlineData(20, 1)]
    [InlineData(59, 2)]
    [InlineData(60, 3)]
    public void EndingFollowsHeart(int heart, int ending)
    {
        gm.heart = heart;
        ui.uiEnd.Show();
        var roots = new[] { ui.uiEnd.root1, ui.uiEnd.root2, ui.uiEnd.root3, ui.uiEnd.root4 };
        Assert.Equal(Enumerable.Range(0, 4).Select(i => i == ending), roots.Select(root => root.activeSelf));
        ui.uiEnd.Again();
        AssertPrompt("谢谢游玩");
    }
}
