/*
 * Checks the static ingredient flags on rayCastRope and records which right burger recipe (1 to 6)
 * or left burger recipe (1 to 3) is currently assembled. Each check writes its number only when
 * all its ingredients are present and never resets it, so the fields hold the last check that
 * passed.
 */
using UnityEngine;

public class orderMatchingSc : rayCastRope
{
    public int rburgerNum = 0;
    public int lburgerNum = 0;
    
    void Start()
    {
        // Both start at 0, meaning no recipe has matched yet.
        rburgerNum = 0;
        lburgerNum = 0;
    }

    #region Right Burger
    public void rBurger1()
    {
        Debug.Log("Working Burger");
        if (rayCastRope.Roundb&& rayCastRope.RFryK && rayCastRope.Saladw)
        {
            rburgerNum = 1;
        }
    }
    public void rBurger2()
    {
        if (rayCastRope.Roundb && rayCastRope.RFryK && rayCastRope.Tomatos)
        {
            rburgerNum = 2;
        }
    }
    public void rBurger3()
    {
        if (rayCastRope.Roundb && rayCastRope.RFryK && rayCastRope.Cheese)
        {
            rburgerNum = 3;
        }
    }
    /// <summary>
    /// Recipes overlap: with Saladw and Tomatos both set, rBurger1, rBurger2 and rBurger4 all pass,
    /// so rburgerNum depends on which of them is called last.
    /// </summary>
    public void rBurger4()
    {
        if (rayCastRope.Roundb && rayCastRope.RFryK && rayCastRope.Saladw && rayCastRope.Tomatos)
        {
            rburgerNum = 4;
        }
    }
    public void rBurger5()
    {
        if (rayCastRope.Roundb && rayCastRope.RFryK && rayCastRope.Saladw && rayCastRope.Cheese)
        {
            rburgerNum = 5;
        }
    }
    public void rBurger6()
    {
        if (rayCastRope.Roundb && rayCastRope.RFryK && rayCastRope.Tomatos && rayCastRope.Cheese)
        {
            rburgerNum = 6;
        }
    }
    #endregion

    #region Left Burger
    /// <summary>
    /// Left burgers also need the Ketchupl object to be active in the hierarchy, not just a flag.
    /// </summary>
    public void lBurger1()
    {
        if (rayCastRope.longb && rayCastRope.LFreK&& rayCastRope.Saladw2 && Ketchupl.activeInHierarchy)
        {
            lburgerNum = 1;
        }
    }
    public void lBurger2()
    {
        if (rayCastRope.longb && rayCastRope.LFreK && rayCastRope.Tomatos2 && Ketchupl.activeInHierarchy)
        {
            lburgerNum = 2;
        }
    }
    public void lBurger3()
    {
        if (rayCastRope.longb && rayCastRope.LFreK && rayCastRope.Saladw2 && rayCastRope.Tomatos2 && Ketchupl.activeInHierarchy)
        {
            lburgerNum = 3;
        }
    }
    #endregion

    #region Fries Juice
    public void Fries()
    {
        if (rayCastRope.friesobj)
        {
        }
    }
    public void juice()
    {

    } 
    #endregion
}
