using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using UnityStandardAssets.Characters.ThirdPerson;
using Xunit;

public class DiningTests : PlayTest
{
    [Fact]
    public void ArrowTurnsToLastActiveTableAndJoystickHintsHideAfterFiveSeconds()
    {
        Run("wait 0.1");
        Assert.Same(Find("Table2"), Get<ArrowSc>("Arrow").target);
        Vector3 toTable = (Find("Table2").transform.position - Find("Arrow").transform.position).normalized;
        Assert.Equal(toTable.x, Find("Arrow").transform.forward.x, 3);
        Assert.True(Active("JoystickArrow") && Active("JoystickHand"));
        Run("wait 5");
        Assert.False(Active("JoystickArrow") || Active("JoystickHand"));
    }

    [Fact]
    public void TakingAnOrderHighlightsItThenStartsTheTimer()
    {
        Run("wait 0.1", "enter Table2");
        Assert.False(Active("Ring2") || Get<BoxCollider>("Table2").enabled || Active("Arrow"));
        Assert.True(Active("MenuImage") && Active("CurrentMenu") && Active("CookingRing") && Active("KitchenArrow"));
        Assert.Equal(0, menu.order);
        Assert.Equal(1, tableColli.order);
        Run("wait 1.55");
        Assert.Equal(Color.green, Get<Image>("Item6").color);
        Assert.Equal(Color.white, Get<Image>("Item1").color);
        Run("wait 1");
        Assert.Equal(Color.green, Get<Image>("Item1").color);
        Assert.All(Enumerable.Range(2, 14), i => Assert.Equal(Color.white, Get<Image>("Item" + i).color));
        Assert.True(Get<Animator>("Item1").parameters["On"]);
        Assert.False(menu.timeChk);
        Run("wait 3");
        Assert.False(Active("MenuImage"));
        Assert.True(menu.timeChk);
    }

    [Fact]
    public void LaterLevelTakesARandomOrderOutOfAllItems()
    {
        Preferences.Instance.Level = 2;
        Run("wait 0.1");
        var orders = new HashSet<int>();
        for (int i = 0; i < 300; i++)
        {
            Get<BoxCollider>("Table1").enabled = true;
            Run("enter Table1");
            orders.Add(menu.order);
        }
        Assert.Equal(Enumerable.Range(0, 15), orders.OrderBy(o => o));
    }

    [Fact]
    public void OrderDetailsShowTheDealOfTheOrder()
    {
        Run("wait 0.1", "enter Table2", "wait 0.1");
        Assert.True(Active("RBurger1") && Active("LBurger1") && Active("FriesIcon") && Active("JuiceIcon"));
        Assert.False(Active("RBurger6") || Active("LBurger3"));
        menu.order = 14;
        menu.orderChk = true;
        Run("wait 0.1");
        Assert.True(Active("RBurger6") && Active("LBurger3"));
    }

    [Fact]
    public void TimerEmptiesOverOrderTimeThenCallsGameOverOnce()
    {
        Run("wait 0.1", "enter Table2", "wait 5.5", "wait 30");
        Assert.Equal(0.5f, Get<Image>("OrderTime").fillAmount, 1);
        Assert.False(Active("GameOverPanel"));
        Run("wait 30.1");
        Assert.True(Active("GameOverPanel"));
        Find("GameOverPanel").SetActive(false);
        Run("wait 1");
        Assert.False(Active("GameOverPanel"));
    }

    [Fact]
    public void DeliveringTheDishCompletesTheLevel()
    {
        PlaySample("# Deliver");
        Run("enter Table2");
        Assert.True(Active("DomDish2") && Active("Fade"));
        Assert.False(Active("Dish") || ThirdPersonCharacter.Dishtake);
        Run("wait 1.2");
        Assert.False(Active("Fade"));
        Run("wait 4.7");
        Assert.False(Active("LevelCompletePanel"));
        Run("wait 0.2");
        Assert.True(Active("LevelCompletePanel"));
        Assert.Equal(2, Preferences.Instance.Level);
    }

    [Fact]
    public void DishTakerSetsTheDishFlag()
    {
        Run("enter DishTaker");
        Assert.True(ThirdPersonCharacter.Dishtake);
    }

    [Fact]
    public void MessagePanelShowsItsMessageUntilOff()
    {
        Run("wait 0.1");
        Assert.Equal(Get<msgsshown>("MessagePanel").msg, Get<Text>("Message").text);
        Run("click MessagePanel.Off");
        Assert.False(Active("MessagePanel"));
    }

    [Fact]
    public void AudioManagerPlaysItsClipsAsOneShotsUntilStopped()
    {
        Run("wait 0.1", "click AudioManager.rKabaSound", "click AudioManager.lKabaSound", "click AudioManager.FriesSound",
            "click AudioManager.JuicerSound", "click AudioManager.FoodReadySound");
        Assert.Equal(new[] { "rKaba", "lKaba", "Fries", "Juicer", "foodReady" }, Get<AudioSource>("AudioManager").oneShots.Select(c => c.name));
        Run("click AudioManager.stopSound");
        Assert.Empty(Get<AudioSource>("AudioManager").oneShots);
    }

    [Fact]
    public void SmallParts()
    {
        Run("wait 0.04");
        Assert.Equal("Table2", Get<orderId>("Table2").order_Id);
        // cubeScOn woke the tables in time for their Start in the first frame.
        Assert.Equal(60, Get<menu>("Table1").temp);
        Object.Instantiate(Find("BurntRoundPatty"), new Vector3(-5, 2, 0), Quaternion.identity);
        Run("wait 0.5");
        Assert.True(Find("BurntRoundPatty(Clone)").transform.position.y > 2);
        Run("wait 0.6");
        Assert.Equal(new Vector3(8, -6, 0), Find("BurntRoundPatty(Clone)").transform.position);
    }
}
