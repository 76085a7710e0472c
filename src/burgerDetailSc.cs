/*
 * Watches the static menu.orderChk flag each frame. When a new order arrives, it copies
 * menu.order, shows the matching right and left burger models plus the fries and juice, then
 * clears the flag so the order is handled once. OrderNumber and OrdernmbrChk are static, so every
 * instance shares them.
 */
using UnityEngine;
public class burgerDetailSc : MonoBehaviour
{
    public static bool OrdernmbrChk= false;
    public static int OrderNumber;

    public GameObject rBurger1,rBurger2,rBurger3,rBurger4,rBurger5,rBurger6;
    public GameObject lBurger1,lBurger2,lBurger3, Fries, Juice;
    
    void Start()
    {
        
    }
    
    // Update is called once per frame
    void Update()
    {
        // menu sets this flag when the player reaches the order trigger, and polling it here is
        // how the order reaches this script.
        if (menu.orderChk)
        {
            OrdernmbrChk = true;
            // This must be copied before OrdrNumberFun runs, since that method switches on
            // OrderNumber rather than taking a parameter.
            OrderNumber = menu.order;
            Debug.Log("Ordernumber in BurgerDetails :" + OrderNumber);
            OrdrNumberFun();
            Fries.SetActive(true);
            Juice.SetActive(true);
            // Clearing the flag stops the same order from being applied again on later frames.
            menu.orderChk = false;  
        }
    }

    #region DealsFUn
    /// <summary>
    /// Each DealN only activates one right and one left burger and never hides any, so models shown
    /// for an earlier order stay visible.
    /// </summary>
    public void Deal1()
    {
        rBurger1.SetActive(true);
        lBurger1.SetActive(true);
    }
    public void Deal2()
    {
        rBurger1.SetActive(true);
        lBurger2.SetActive(true);
    }
    public void Deal3()
    {
        rBurger2.SetActive(true);
        lBurger2.SetActive(true);
    }
    public void Deal4()
    {
        rBurger2.SetActive(true);
        lBurger3.SetActive(true);
    }
    public void Deal5()
    {
        rBurger3.SetActive(true);
        lBurger1.SetActive(true);
    }
    public void Deal6()
    {
        rBurger3.SetActive(true);
        lBurger3.SetActive(true);
    }
    public void Deal7()
    {
        rBurger4.SetActive(true);
        lBurger1.SetActive(true);
    }
    public void Deal8()
    {
        rBurger4.SetActive(true);
        lBurger2.SetActive(true);
    }
    public void Deal9()
    {
        rBurger4.SetActive(true);
        lBurger3.SetActive(true);
    }
    public void Deal10()
    {
        rBurger5.SetActive(true);
        lBurger1.SetActive(true);
    }
    public void Deal11()
    {
        rBurger5.SetActive(true);
        lBurger2.SetActive(true);
    }
    public void Deal12()
    {
        rBurger5.SetActive(true);
        lBurger3.SetActive(true);
    }
    public void Deal13()
    {
        rBurger6.SetActive(true);
        lBurger1.SetActive(true);
    }
    public void Deal14()
    {
        rBurger6.SetActive(true);
        lBurger2.SetActive(true);
    }
    public void Deal15()
    {
        rBurger6.SetActive(true);
        lBurger3.SetActive(true);
    }
    #endregion
    /// <summary>
    /// Orders are zero-based, hence the +1: order 0 selects Deal1, and order 7 selects Deal8
    /// (rBurger4 with lBurger2). Values outside 0 to 14 match no case and show no burger, though
    /// Update still shows fries and juice.
    /// </summary>
    public void OrdrNumberFun()
    {
        switch (OrderNumber + 1)
        {
            
            case 1:

                Deal1();

                break;
            case 2:

                Deal2();

                break;
            case 3:

                Deal3();

                break;
            case 4:

                Deal4();

                break;
            case 5:

                Deal5();

                break;
            case 6:

                Deal6();

                break;
            case 7:

                Deal7();

                break;
            case 8:

                Deal8();

                break;
            case 9:

                Deal9();

                break;
            case 10:

                Deal10();

                break;
            case 11:

                Deal11();

                break;
            case 12:

                Deal12();

                break;
            case 13:

                Deal13();

                break;
            case 14:

                Deal14();

                break;
            case 15:

                Deal15();

                break;


        }
    }
}
