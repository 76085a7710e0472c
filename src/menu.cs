/*
 * Runs the order counter. When the player enters, it picks an order, sweeps a highlight over the
 * menu items before settling on that order, then starts a countdown that ends the game at zero.
 * When the dish enters instead, it fades and schedules level completion. The static orderChk and
 * order are read by burgerDetailSc.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityStandardAssets.Characters.ThirdPerson;

public class menu : MonoBehaviour
{
    public Image MenuImage;
    public Image [] Items;
    public Color green, white;
    public GameObject ringParticle , cookingRing;
    public Image currentMenu;
    int count=0;
    public GameObject dish;
    public Animator playerAnim;
    public Image fadeImage;
    public GameObject DomDish;
    public Animator[] itemsAnim;

    public float ordrTime;
    public float temp;
    public static bool timeChk = false;

    public static menu instance;

    public Image orderTimeimage;
    public GameObject arrow , KitchenArrow;
    public static bool orderChk = false;
    public static int order;

    // Start is called before the first frame update
    void Start()
    { 
        // temp keeps the full duration so the fill bar can show the remaining fraction.
        temp = ordrTime;
        instance = this;
    }

    // Update is called once per frame
    void Update()
    {
        Debug.Log("orderChk " + orderChk);
        if(timeChk)
        {
            ordrTime -= Time.deltaTime;
            // For example, with a 60 second limit and 15 seconds gone, 45 / 60 fills the bar to
            // 0.75.
            orderTimeimage.fillAmount = ordrTime / temp;
        }

        if(timeChk && ordrTime <=0)
        {
            GameManager.instance.GameOver();
            // Clearing timeChk makes GameOver fire only once.
            timeChk = false;
        }
    }

    private void OnTriggerEnter(Collider col)
    {
        if (col.tag=="Player")
        {
            orderChk = true;
            ringParticle.SetActive(false);
            // Disabling the collider keeps this trigger from firing a second time.
            this.gameObject.GetComponent<BoxCollider>().enabled = false;
            MenuImage.gameObject.SetActive(true);
            cookingRing.SetActive(true);
            arrow.SetActive(false);
            KitchenArrow.SetActive(true);
            // Level 1 always asks for order 0, which burgerDetailSc maps to Deal1.
            if(Preferences.Instance.Level == 1)
            {
                order = 0;
                Debug.Log("Order No Level 1 :" + order);
            }
            else
            {
                // The int Range excludes its upper bound, so this picks any of the items.
                order = UnityEngine.Random.Range(0, Items.Length);
                Debug.Log("Order No not One Leve:" + order);
            }
            // The first call comes after 1 second, then one every 0.1 seconds until changeColors
            // cancels itself.
            InvokeRepeating("changeColors", 1f, 0.1f);
            currentMenu.gameObject.SetActive(true);
        }
        else if (col.tag == "Dish")
        {
            ringParticle.SetActive(false);
            this.gameObject.GetComponent<BoxCollider>().enabled = false;
            ThirdPersonCharacter.Dishtake = false;
            playerAnim.SetBool("Groung", false);
            fadeImage.gameObject.SetActive(true);
            Invoke("fadeOff", 1.1f);
            DomDish.SetActive(true);
            dish.SetActive(false);
            Invoke("LevelComplete",6f);
        }
    }

    void LevelComplete()
    {
        GameManager.instance.LevelComplete();
    }

    void fadeOff()
    {
        fadeImage.gameObject.SetActive(false);
    }

    private void OnTriggerExit(Collider col)
    {
        if (col.tag == "Player")
        {   
            this.gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// Each tick colours item count green and the rest white, then advances count. The fifteenth
    /// tick, 2.4 seconds after the trigger, brings count to 15, and the highlight settles on the
    /// chosen order, whose animator gets the On trigger.
    /// </summary>
    void changeColors()
    {
        for (int i=0; i<Items.Length; i++)
        {
            if(i == count)
            {
                Items[i].color = green;
            }
            else
            {
                Items[i].color = white;
            }
        }

        count += 1;

       if(count ==15)
        {
            CancelInvoke("changeColors");
            for (int i = 0; i < Items.Length; i++)
            {
                if (i == order)
                {
                    Items[i].color = green;
                }
                else
                {
                    Items[i].color = white;
                }

                itemsAnim[order].SetTrigger("On");
            }
            // Three seconds after the order settles, off hides the menu and starts the countdown.
            Invoke("off", 3f);
        }
    }
    void off()
    {
        timeChk = true;
        Debug.Log("orderChk " + orderChk);
        MenuImage.gameObject.SetActive(false);
       

    }

}
