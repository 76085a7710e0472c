using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class KitchenTests : PlayTest
{
    /// <summary>
    /// Order 0 taken at Table2 and the cooking view open.
    /// </summary>
    void Cook()
    {
        Run("wait 0.1", "enter Table2", "enter Stove", "wait 1.2");
    }

    [Fact]
    public void StoveSwapsToTheCookingViewAndTutorialChainsItsHints()
    {
        Run("wait 0.1", "enter Stove");
        Assert.True(Active("Fade") && Active("CookingCam") && Active("CookingTable") && Active("Wall") && Active("RayImage"));
        Assert.False(Active("Player") || Active("PlayerCam") || Active("KitchenInterior") || Active("PlayerController"));
        Assert.Same(Find("CookingCam"), Camera.main.gameObject);
        Run("wait 1.15");
        Assert.False(Active("Fade") || Active("Stove"));
        Assert.True(Active("TutorialImage"));
        Run("wait 2", "enter Tutorial");
        Assert.False(Active("TutorialImage"));
        Assert.True(Active("BurgerHand"));
        Assert.False(Get<BoxCollider>("Tutorial").enabled);
        Run("wait 3.1");
        Assert.True(Active("FriesHand"));
        Run("wait 9");
        Assert.True(Active("JuiceHand") && Active("KababHand") && Active("SaladHand"));
        Run("wait 10");
        Assert.True(Active("GlassHand") && Active("KababReadyHand") && Active("BurgerReadyHand") && Active("FriesReadyHand"));
        Assert.False(Active("FriesHand") || Active("JuiceHand"));
    }

    [Fact]
    public void TraysPutOutBunsAndToppingsGoOnTheOnlyBun()
    {
        Cook();
        // A collider on a layer the taps leave out does not stop the tap behind it.
        GameObject pane = new GameObject("Pane") { layer = 9 };
        pane.AddComponent<BoxCollider>();
        pane.transform.position = Find("RoundBunTray").transform.position - Vector3.forward;
        Run("tap RoundBunTray", "tap RoundBunTray", "tap TomatoTray", "tap CheeseTray");
        Assert.Equal(1, Count("RoundBun(Clone)"));
        Assert.Equal(new Vector3(-5, 2, 0), Find("RoundBun(Clone)").transform.position);
        Assert.True(Active("Tomato(Clone)") && Active("Cheese(Clone)"));
        Run("tap LongBunTray", "tap KetchupBottle");
        Assert.True(Get<Animator>("KetchupBottle").parameters["on"]);
        Run("wait 2.6");
        Assert.Equal(0, Count("Ketchup(Clone)"));
        Run("wait 0.2");
        Assert.True(Active("Ketchup(Clone)"));
    }

    [Fact]
    public void BothBunsOutOpenTheChooserAndItsButtonsPlaceTheTopping()
    {
        Cook();
        Run("tap RoundBunTray", "tap LongBunTray", "tap SaladTray");
        Assert.True(Active("SaladChooser"));
        Assert.False(Active("RayImage"));
        Assert.Equal(0, Count("Salad(Clone)") + Count("SaladLong(Clone)"));
        Run("click CookingTable.SaladSelectionL");
        Assert.True(Active("SaladLong(Clone)") && Active("RayImage") && rayCastRope.raycastChk);
        Assert.False(Active("SaladChooser"));
        Run("tap TomatoTray", "click CookingTable.TomatosSelectionR");
        Assert.True(Active("Tomato(Clone)"));
        Assert.Equal(0, Count("TomatoLong(Clone)"));
    }

    [Fact]
    public void CheeseWithNoRoundBunPlacesNothing()
    {
        Cook();
        Run("tap LongBunTray", "tap CheeseTray");
        Assert.Equal(0, Count("Cheese(Clone)"));
    }

    [Fact]
    public void PattyGrillsEightSecondsThenMovesOntoItsBun()
    {
        Cook();
        Run("tap RoundBunTray", "tap RoundPattyTray", "tap LongBunTray", "tap LongPattyTray");
        Assert.True(Active("RoundSmoke") && Active("RoundBar") && Get<AudioSource>("RoundGrillSound").isPlaying);
        Assert.Equal(new Vector3(4, 0, 0), Find("RoundPatty(Clone)").transform.position);
        Run("wait 4.5");
        Assert.Equal(4.5f / 8, Get<Image>("RoundGreen").fillAmount, 1);
        Assert.Equal("Patty4", Get<Renderer>("RoundPatty(Clone)").material.name);
        // Not cooked yet: the tap moves nothing.
        Run("tap RoundPatty(Clone)", "tap LongPatty(Clone)");
        Assert.Equal(0, Count("CookedRoundPatty(Clone)") + Count("CookedLongPatty(Clone)"));
        Run("wait 3.5");
        Assert.True(Get<AudioSource>("ReadySound").isPlaying);
        float shake = 0;
        for (int frame = 0; frame < 10; frame++)
        {
            Run("wait 0.03");
            shake = System.Math.Max(shake, (Find("RoundPatty(Clone)").transform.localScale - Vector3.one).magnitude);
        }
        Assert.True(shake > 0.1f);
        Run("tap RoundPatty(Clone)");
        Assert.Equal("Patty8", Get<Renderer>("CookedRoundPatty(Clone)").material.name);
        Run("wait 0.1");
        Assert.Equal(0, Count("RoundPatty(Clone)"));
        Assert.Equal(0, Get<Image>("RoundGreen").fillAmount);
        Assert.False(Active("RoundBar") || Active("RoundSmoke"));
    }

    [Fact]
    public void BurntPattyIsThrownOut()
    {
        Cook();
        Run("tap RoundPattyTray", "wait 12.2");
        Assert.True(Get<Image>("RoundBrown").fillAmount >= 1);
        Assert.Equal("Patty11", Get<Renderer>("RoundPatty(Clone)").material.name);
        Run("tap RoundPatty(Clone)", "wait 1.1");
        Assert.Equal(0, Count("RoundPatty(Clone)"));
        Assert.Equal(new Vector3(8, -6, 0), Find("BurntRoundPatty(Clone)").transform.position);
        Run("tap RoundPattyTray");
        Assert.True(Active("RoundPatty(Clone)"));
    }

    [Fact]
    public void FriesMachineFriesEightSecondsThenPortionsGoToTheTray()
    {
        Cook();
        Run("tap FriesMachine", "wait 0.6");
        Assert.False(Get<BoxCollider>("FriesMachine").enabled);
        Assert.Equal(59.77f, Find("FriesMachine").transform.position.z, 2);
        Run("wait 7.5");
        Assert.True(Get<BoxCollider>("FriesMachine").enabled && Get<AudioSource>("ReadySound").isPlaying && Get<AudioSource>("FriesSound").isPlaying);
        Run("wait 0.5");
        Assert.Equal(54.2f, Find("FriesMachine").transform.position.z, 2);
        Run("tap FriesMachine");
        Assert.True(Active("Fries1(Clone)") && Active("Fries2(Clone)") && Active("Fries3(Clone)"));
        Run("tap Fries2(Clone)", "wait 1.6");
        Assert.True(Active("FriesTick"));
        Assert.Equal(new Vector3(0, -6, 0), Find("Fries3(Clone)").transform.position);
        Run("wait 1.5");
        Assert.False(Active("Fries1(Clone)") || Active("Fries2(Clone)") || Active("Fries3(Clone)"));
    }

    [Fact]
    public void JuicerFillsTheGlassWhichGoesToTheTray()
    {
        Cook();
        Run("tap Juicer", "wait 6.1");
        Assert.True(Active("JuiceFromMachine") && Active("JuiceInGlass") && Get<AudioSource>("JuiceIntoGlassSound").isPlaying);
        Assert.False(Get<AudioSource>("JuicerSound").enabled || Get<BoxCollider>("Glass").enabled);
        Run("wait 1");
        Assert.True(Get<AudioSource>("JuiceIntoGlassSound").time > 0.9f);
        Run("wait 1");
        Assert.True(Get<BoxCollider>("Glass").enabled);
        Assert.False(Active("JuiceFromMachine") || Get<BoxCollider>("Juicer").enabled);
        Run("wait 2", "tap Glass");
        Assert.Equal(1, Find("JuiceInGlass").transform.localScale.y, 2);
        Assert.True(Active("JuiceTick") && Get<BoxCollider>("Juicer").enabled);
        Run("wait 1.6");
        Assert.Equal(new Vector3(0, -6, 0), Find("Glass").transform.position);
        Run("wait 1.4");
        Assert.False(Active("Glass"));
    }

    [Fact]
    public void ExactBurgersAreServedToTheTray()
    {
        PlaySample("# Serve");
        Run("click OrderMatching.rBurger1", "click OrderMatching.rBurger2");
        Assert.Equal(1, Get<orderMatchingSc>("OrderMatching").rburgerNum);
        Run("tap RoundBun(Clone)");
        Assert.True(Active("RBurgerTick") && Active("LBurgerTick"));
        Assert.Equal(1, Get<rayCastRope>("CookingTable").lburgerNum);
        Run("wait 2.1");
        Assert.Equal(new Vector3(0, -6, 0), Find("LongBun(Clone)").transform.position);
        Run("wait 1");
        Assert.False(Active("RoundBun(Clone)") || Active("Salad(Clone)") || Active("Ketchup(Clone)"));
    }

    [Fact]
    public void BurgerWithAnExtraToppingGoesToTheBinAndANewOneCanBeBuilt()
    {
        Cook();
        Run("tap RoundBunTray", "tap RoundPattyTray", "tap SaladTray", "tap TomatoTray", "wait 8.2", "tap RoundPatty(Clone)", "tap RoundBun(Clone)", "wait 1.1");
        Assert.False(Active("RBurgerTick"));
        Assert.Equal(new Vector3(8, -6, 0), Find("Tomato(Clone)").transform.position);
        Run("wait 1.5");
        Assert.Equal(0, Count("RoundBun(Clone)") + Count("Tomato(Clone)") + Count("CookedRoundPatty(Clone)"));
        Run("tap RoundBunTray", "tap SaladTray");
        Assert.True(Active("RoundBun(Clone)") && Active("Salad(Clone)"));
    }

    [Fact]
    public void AllFourTicksHandBackToTheDiningRoom()
    {
        PlaySample("# Serve");
        Run("tap RoundBun(Clone)");
        Assert.False(menu.timeChk);
        Assert.True(Active("Player") && Active("Dish") && Active("Arrow") && Active("Fade") && Active("PlayerCam") && Active("Ring2"));
        Assert.False(Active("CookingTable") || Active("RayImage") || Active("KitchenArrow") || Active("CookingCam"));
        Assert.Equal("Dish", Find("Player").tag);
        Assert.True(Get<Animator>("Player").parameters["Groung"] && Get<BoxCollider>("Table2").enabled);
        Run("wait 2.1");
        Assert.False(Active("Fade"));
    }

    [Fact]
    public void TapsPassOnlyWhileThePointerIsDownOnTheShowingRayImage()
    {
        Cook();
        Run("tap RoundBunTray");
        Assert.False(rayCastRope.raycastChk);
        Input.QueueTouch(Camera.main.WorldToScreenPoint(Find("LongBunTray").transform.position));
        Run("wait 0.04");
        Assert.Equal(0, Count("LongBun(Clone)"));
        Run("tap LongBunTray", "tap TomatoTray", "tap CheeseTray");
        Assert.Equal(0, Count("Cheese(Clone)"));
    }
}
