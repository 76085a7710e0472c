/*
 * Runs a touch-driven burger kitchen. Taps on tagged colliders spawn ingredients at fixed spots,
 * start the patty, fries and juice timers, and hand finished items to the order check. FixedUpdate
 * casts a ray from the first touch, acts on the hit tag, then closes the static raycastChk gate
 * until a selection button or other code reopens it. Update advances the timers those taps
 * started: it swaps patty materials, fills progress images, plays ready sounds, and switches back
 * to the walking view once all four tick images are active. Spawned pieces live in static fields,
 * which the recipe methods test to send matching burgers to endValue and mismatches to
 * DestroEndValue.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using DG;
using DG.Tweening;
using DG.Tweening.Plugins;
using DG.Tweening.Core;

/// <summary>
/// The scene objects, transforms, images and sounds this class reads are used without null checks,
/// so a missing Inspector assignment throws when the tap or timer that uses it runs.
/// </summary>
public class rayCastRope : MonoBehaviour
{

    #region gameObject
    /// <summary>
    /// Static gate for touch handling: FixedUpdate only raycasts while it is true, most tag
    /// branches set it false (the rBurger and lBurger branches do not), and Start and the four
    /// selection methods set it true again. Being static, it can also be reopened from other
    /// scripts.
    /// </summary>
    public static bool raycastChk;
    /// <summary>
    /// rbun through lFryKabab are the sources cloned by Instantiate; fries, fries2 and fries3 also
    /// get their colliders toggled before cloning, so the clones inherit that state.
    /// </summary>
    public GameObject rbun;
    public GameObject lbun;
    public GameObject rKabab;
    public GameObject lKabab;
    public GameObject salad;
    public GameObject Tomato;
    public GameObject chees;
    public GameObject saladl;
    public GameObject Tomatol;
    public GameObject Ketchupl;
    public GameObject fries;
    public GameObject fries2;
    public GameObject fries3;
    public GameObject rFryKabab;
    public GameObject lFryKabab;
    /// <summary>
    /// friesMachine through JuceinGlass are scene objects moved, toggled or scaled in place rather
    /// than cloned.
    /// </summary>
    public GameObject friesMachine;
    public GameObject JuiceMacine;
    public GameObject Glass;
    public GameObject JuiceFromMachine;
    public GameObject JuceinGlass;
    #endregion gameObject
    #region Transfrom
    /// <summary>
    /// Spawn points whose position and rotation each Instantiate copies. Tomatot and saladt serve
    /// both the round and long variants, so both appear at the same spot.
    /// </summary>
    [Header("Transfor")]
    public Transform rbunt;
    [Header("Transfor")]
    public Transform lbunt;
    [Header("Transfor")]
    public Transform rKababt;
    [Header("Transfor")]
    public Transform lKababt;
    [Header("Transfor")]
    public Transform saladt;
    [Header("Transfor")]
    public Transform Tomatot;
    [Header("Transfor")]
    public Transform cheest;
    [Header("Transfor")]
    public Transform friest;
    [Header("Transfor")]
    public Transform rFryKababt;
    [Header("Transfor")]
    public Transform lFryKababt;
    [Header("Transfor")]
    public Transform KetchupTransform;
    #endregion Transfrom
    #region "Bool Variable"

    /// <summary>
    /// Patty state per side. rKabaChk is true for the first eight seconds, is cleared when the
    /// patty becomes ready, and is set again together with rKabaDeschk once the patty passes twelve
    /// seconds. rKabaDeschk marks a burnt patty and sends the fryR tap to the burnt branch; the l
    /// fields work the same way for the long patty.
    /// </summary>
    private bool rKabaChk;
    private bool lKabaChk;
    private bool rKabaDeschk;
    private bool lKabaDeschk;
    /// <summary>
    /// These run the fries and juice timers in Update and are cleared when each run finishes.
    /// </summary>
    private bool friesChk;
    private bool juiceChk;

    #endregion
    #region "FloatVariable"


    #endregion
    #region Color
    /// <summary>
    /// Seconds accumulated from Time.deltaTime. The patty timers return to zero when fryR or fryL
    /// serves, and juiceTime when the glass is tapped.
    /// </summary>
    private float rKababTime;
    private float lKababTime;
    private float friesTime;
    private float juiceTime;

    public Color rKababColor;
    #endregion Color
    #region Particless
    public GameObject roundSmoke;
    public GameObject squareSmoke;
    #endregion Particless
    #region Vector3&Rotation

    public Vector3 dustBinvalue;
    /// <summary>
    /// Spawned pieces shared through static fields. Each tap tests one with Unity's overloaded null
    /// check, so a piece spawns only when its slot is empty or its object was destroyed; a piece
    /// that was only deactivated still counts as present. Names ending in 2, together with longb,
    /// LFreK and KetchupStatic, are what the long recipes test.
    /// </summary>
    public static GameObject Roundb;
    public static GameObject longb;

    public static GameObject RUnFryK;
    public static GameObject LUnFreK;
    public static GameObject Saladw;
    public static GameObject Tomatos;
    public static GameObject Cheese;
    public static GameObject RFryK;
    public static GameObject LFreK;
    public static GameObject Saladw2;
    public static GameObject Tomatos2;
    public static GameObject Cheese2;


    public static GameObject friesobj;
    public static GameObject friesobj2;
    public static GameObject friesobj3;

    public static GameObject KetchupStatic;
    /// <summary>
    /// Sources cloned at the fried-patty spot in place of a fried patty when a burnt patty is
    /// served.
    /// </summary>
    public GameObject rkDestroKabab;
    public GameObject lkDestroKabab;


    /// <summary>
    /// The green fill tracks the first eight seconds of cooking and the brown fill the following
    /// four.
    /// </summary>
    public Image rKababGree;
    public Image rKababBrow;
    public Image lKababGree;
    public Image lKababBrow;
    /// <summary>
    /// Progress panels shown while a patty cooks and hidden when it is served.
    /// </summary>
    public Image rImage;
    public Image lImage;

    /// <summary>
    /// Patty materials indexed by whole seconds cooked, clamped to index 11, so the array needs at
    /// least twelve entries.
    /// </summary>
    public Material[] unfryKababsTex;
    /// <summary>
    /// Whole seconds cooked for the round and long patties; these choose the material index in
    /// Update.
    /// </summary>
    static public int count;
    static public int countl;
    /// <summary>
    /// Counts taps on the fries tag while no fries exist: the first tap starts frying, and the
    /// second spawns the portions and resets the count to zero.
    /// </summary>
    static public int friesCount;
    /// <summary>
    /// Holds 1 while a juice is pending, which stops a second timer start until the glass tap
    /// resets it to 0.
    /// </summary>
    static public int juiceCount;

    /// <summary>
    /// Choice panels shown when both buns exist and a tomato or salad tap cannot tell which burger
    /// it is for.
    /// </summary>
    public Image Selecttomatos;
    public Image SelectSalad;
    public Image rayImage;
    public Animator KetchupAnim;
    #endregion Vector3&Rotation
    #region number
    /// <summary>
    /// Recipe last served on each side, 1 to 6 for round and 1 to 3 for long, which Deal1 compares
    /// with the order. OrderNumber is copied from burgerDetailSc in Update.
    /// </summary>
    public int rburgerNum;
    public int lburgerNum;
    public int OrderNumber;
    /// <summary>
    /// These store OrderNumber at the moment fries or juice are served.
    /// </summary>
    public int friesNumber;
    public int juiceNumber;

    #endregion
    #region Audio

    /// <summary>
    /// Sound code here enables a source before calling Play, because Unity does not play an
    /// AudioSource whose component is disabled; stop paths disable it again.
    /// </summary>
    public AudioSource rKababSound;
    public AudioSource lKababSound;
    public AudioSource FriesSound;
    public AudioSource JuicerSound;
    public AudioSource ReadySound;
    public AudioSource JuiceIntoGlass;



    #endregion Audio

    /// <summary>
    /// Pieces of the burger or fries being served. The Destroy callbacks empty the list, while the
    /// Off callbacks only hide the pieces and leave the list filled.
    /// </summary>
    private List<GameObject> RoundBurgerReady = new List<GameObject>();
    private List<GameObject> LongBurgerReady = new List<GameObject>();
    private List<GameObject> FriesList = new List<GameObject>();

    #region Camera+Gameobject
    public GameObject cookingTable;
    public GameObject KitchenInterior;
    public GameObject PlayerCam;
    public GameObject cookingCam;
    public GameObject Player;
    public GameObject Dish;
    public GameObject rayiMage;
    public GameObject PlayerControl;
    public GameObject  BurgerDetail;

    /// <summary>
    /// cubes and cubesParticle are parallel arrays; only the entry at index tableColli.order gets
    /// its collider and particle turned on.
    /// </summary>
    public GameObject[] cubes;
    public GameObject[] cubesParticle;
    public Animator playerAnim;
    public Image fadeImage;
    public GameObject arrow;
    public GameObject KitchenArrow;

    #endregion Camera
    #region Touch Ower


    Touch touch;

    #endregion Touch Ovrer
    #region Vector3

    /// <summary>
    /// Jump targets for served pieces (endValue) and for rejected burgers (DestroEndValue).
    /// </summary>
    public Vector3 endValue;
    public Vector3 DestroEndValue;



    #endregion vector3

    #region "Sprite"

    /// <summary>
    /// Tick images. Update treats all four being active in the hierarchy as a finished order.
    /// </summary>
    public Image rBurgerTik;
    public Image lBurgerTik;
    public Image FriesTik;
    public Image JuiceTik;
    #endregion Sprite


    #region Awake
    /// <summary>
    /// Opens the touch gate and clears the fries and juice order numbers; static counters and
    /// spawned pieces are not reset here.
    /// </summary>
    void Start()
    {
        raycastChk = true;
        friesNumber = 0;
        juiceNumber = 0;
    }
    #endregion
    private void UnfryTex()
    {
        count += 1;
    }
    /// <summary>
    /// Called by Invoke 2.05 s after the switch back to the walking view.
    /// </summary>
    public void fadeOff()
    {

        fadeImage.gameObject.SetActive(false);
    }


    #region Update
    /// <summary>
    /// Each frame this runs the finished-order switch, copies a pending order number, then advances
    /// the round patty, long patty, fries and juice timers in that order.
    /// </summary>
    void Update()
    {
        // This is checked every frame, so the block repeats each frame for as long as all four
        // ticks stay active, reactivating the fade image and scheduling fadeOff again.
        if (rBurgerTik.gameObject.activeInHierarchy && lBurgerTik.gameObject.activeInHierarchy && FriesTik.gameObject.activeInHierarchy && JuiceTik.gameObject.activeInHierarchy)
        {
            menu.timeChk = false;
            Debug.Log("RayCast Order");
            Player.SetActive(true);
            KitchenInterior.SetActive(true);
            playerAnim.SetBool("Groung", true);
            cookingTable.SetActive(false);
            Dish.SetActive(true);
            rayiMage.SetActive(false);
            PlayerControl.SetActive(true);
            Player.tag = "Dish";
            KitchenArrow.SetActive(false);
            arrow.SetActive(true);

            for (int i = 0; i < cubes.Length; i++)
            {
                if (i == tableColli.order)
                {
                    cubes[i].GetComponent<BoxCollider>().enabled = true;
                    cubesParticle[i].SetActive(true);

                }
            }

            // The fade image covers the camera swap below, and fadeOff hides it after 2.05 s.
            fadeImage.gameObject.SetActive(true);
            Invoke("fadeOff", 2.05f);
            PlayerCam.SetActive(true);
            cookingCam.SetActive(false);
        }

        #region bool CHeck
        // One-shot handoff: clearing the flag after the copy means OrderNumber is taken once each
        // time burgerDetailSc raises it.
        if (burgerDetailSc.OrdernmbrChk)
        {
            OrderNumber = burgerDetailSc.OrderNumber;
            burgerDetailSc.OrdernmbrChk = false;
        }

        #endregion bool ChecK 
        #region Rkabab Cooking

        // Green phase. Example: at rKababTime 5.3 the green fill is 5.3 / 8 = 0.66, and count 5
        // selects unfryKababsTex[5].
        if (rKabaChk && !rKabaDeschk)
        {
            rImage.gameObject.SetActive(true);
            if (RUnFryK)
            {
                rKababTime = rKababTime + Time.deltaTime;
                rKababGree.fillAmount = rKababTime / 8f;
                count = (int)rKababTime;
            }
            Debug.Log("coun :" + count);
            if (count < 12 && RUnFryK)
            {
                RUnFryK.GetComponent<Renderer>().material = unfryKababsTex[count];
            }
            // At eight seconds the ready sound plays and the patty shakes once. Clearing rKabaChk
            // in the same frame stops this from repeating and hands the patty to the burn branch.
            if (rKababTime >= 8f && rKababTime < 12f)
            {
                if (!ReadySound.enabled)
                {
                    ReadySound.enabled = true;
                    ReadySound.Play();
                }
                else
                {
                    ReadySound.Play();
                }
                RUnFryK.transform.DOShakeScale(1f, 1, 10, 90); //Shake aFTER 8sec
                rKabaChk = false;

            }
        }
        else if (rKababTime >= 8f && rKababTime < 12f)
        {
            // Burn phase from eight to twelve seconds, reached because rKabaChk is now false.
            // Example: at 10 s, burnTime is 2, the brown fill is 2 / 4 = 0.5, and count 10 selects
            // unfryKababsTex[10].
            if (RUnFryK)
            {


                rKababTime = rKababTime + Time.deltaTime;
                count = (int)rKababTime;

                float burnTime = rKababTime - 8;
                rKababBrow.fillAmount = burnTime / 4;
            }

            Debug.Log("coun :" + count);
            if (count < 12 && RUnFryK.activeInHierarchy)
            {
                RUnFryK.GetComponent<Renderer>().material = unfryKababsTex[count];

            }
        }
        else if (rKababTime >= 12f)
        {
            // Past twelve seconds the time keeps counting and the last material stays on. Setting
            // both flags marks the patty burnt, which keeps the first branch off and sends fryR
            // down the burnt path.
            rKababTime = rKababTime + Time.deltaTime;

            RUnFryK.GetComponent<Renderer>().material = unfryKababsTex[11];
            rKabaChk = true;
            rKabaDeschk = true;
        }
        #endregion
        #region LKabab cook
        // Mirrors the round patty cycle, using the l fields and countl.
        if (lKabaChk && !lKabaDeschk)
        {
            lImage.gameObject.SetActive(true);
            if (LUnFreK)
            {
                lKababTime = lKababTime + Time.deltaTime;
                lKababGree.fillAmount = lKababTime / 8f;
            }
            countl = (int)lKababTime;
            Debug.Log("countl" + countl);
            if (countl < 12 && LUnFreK)
            {
                LUnFreK.GetComponent<Renderer>().material = unfryKababsTex[countl];
            }
            if (lKababTime >= 8f && lKababTime < 12f)
            {
                if (!ReadySound.enabled)
                {
                    ReadySound.enabled = true;
                    ReadySound.Play();
                }
                else
                {
                    ReadySound.Play();
                }
                LUnFreK.transform.DOShakeScale(1f, 1, 10, 90); //Shake aFTER 8sec
                lKabaChk = false;

            }
        }
        else if (lKababTime >= 8f && lKababTime < 12f)
        {
            if (LUnFreK)
            {

                // Unlike the round branch, the brown fill here uses the time before this frame's
                // increment, so it lags by one frame.
                float burnTime = lKababTime - 8;
                lKababBrow.fillAmount = burnTime / 4;
                lKababTime = lKababTime + Time.deltaTime;
                countl = (int)lKababTime;
            }
            Debug.Log("countl" + countl);
            if (countl < 12 && LUnFreK)
            {
                LUnFreK.GetComponent<Renderer>().material = unfryKababsTex[countl];

            }
        }
        else if (lKababTime >= 12f)
        {
            lKababTime = lKababTime + Time.deltaTime;

            LUnFreK.GetComponent<Renderer>().material = unfryKababsTex[11];
            lKabaDeschk = true;
            lKabaChk = true;
        }
        #endregion
        #region Friess Cooking
        // Fries run for eight seconds. The machine then slides back to z 54.2 and its collider is
        // re-enabled for the second fries tap.
        if (friesChk)
        {
            friesTime = friesTime + Time.deltaTime;
            if (friesTime >= 8f)
            {

                friesMachine.transform.DOMoveZ(54.2f, 0.5f);
                friesMachine.GetComponent<BoxCollider>().enabled = true;
                friesChk = false;
                if (!ReadySound.enabled)
                {
                    ReadySound.enabled = true;
                    ReadySound.Play();
                }
                else
                {
                    ReadySound.Play();
                }

                if (!FriesSound.enabled)
                {
                    FriesSound.enabled = true;
                    FriesSound.Play();
                }
                else
                {
                    FriesSound.Play();
                }

            }

        }
        #endregion
        #region Juice Cooking
        if (juiceChk)
        {
            juiceTime = juiceTime + Time.deltaTime;

            // This block runs on every frame from 6 to 8 seconds; the pour sound is started only
            // when it is not already playing.
            if (juiceTime >= 6)
            {
                // The machine sound is disabled as well as stopped, so the next juice tap takes
                // its enable-and-play branch.
                if (JuicerSound.enabled)
                {
                    JuicerSound.enabled = false;
                    JuicerSound.Stop();
                }
                else
                {
                    JuicerSound.Stop();
                }

                if (!JuiceIntoGlass.enabled)
                {
                    JuiceIntoGlass.enabled = true;

                    JuiceIntoGlass.Play();
                }
                else if (!JuiceIntoGlass.isPlaying)
                {
                    JuiceIntoGlass.Play();
                }
                JuiceFromMachine.SetActive(true);
                JuceinGlass.SetActive(true);
                // Scales the liquid to full height over 2 s; the call is issued on each frame of
                // the six-to-eight second window.
                JuceinGlass.transform.DOScaleY(1, 2);
            }

            // At eight seconds the pour ends and the colliders swap, so the next tap lands on the
            // glass rather than the machine.
            if (juiceTime >= 8f)
            {
                if (JuiceIntoGlass.enabled)
                {
                    JuiceIntoGlass.enabled = false;
                    JuiceIntoGlass.Stop();
                }
                else
                {
                    JuiceIntoGlass.Stop();
                }
                if (!ReadySound.enabled)
                {
                    ReadySound.enabled = true;
                    ReadySound.Play();
                }
                else
                {
                    ReadySound.Play();
                }
                JuiceMacine.GetComponent<BoxCollider>().enabled = false;
                Glass.GetComponent<BoxCollider>().enabled = true;
                JuiceFromMachine.SetActive(false);
                juiceChk = false;
            }
        }
        #endregion

    }
    #endregion


    #region fixedUpdate
    /// <summary>
    /// Only the first touch is read, and only in its Began phase while raycastChk is open.
    /// </summary>
    private void FixedUpdate()
    {
        if (Input.touchCount > 0)
        {
            touch = Input.GetTouch(0);
            if (touch.phase == TouchPhase.Began && raycastChk)
            {
                RaycastHit hit;
                Debug.Log("OUt Side Tag");
                // Camera.main is the camera tagged MainCamera, so the ray follows whichever camera
                // holds that tag.
                Ray ray = Camera.main.ScreenPointToRay(touch.position);
                int ignore = 1 << 9;
                int ignore1 = 1 << 10;
                int ignore2 = 1 << 11;
                // Bits 9, 10 and 11 add up to 512 + 1024 + 2048 = 3584; the ray skips those layers.
                int ignoreMask = ignore + ignore1 + ignore2;
                if (Physics.Raycast(ray, out hit, Mathf.Infinity, ~ignoreMask))
                {
                    print("out  working");
                    // Each bun spawns at most once, but the gate closes even when the bun already
                    // exists.
                    if (hit.collider.tag == "rBun")
                    {
                        if (!Roundb)
                        {
                            print("working");

                            Roundb = Instantiate(rbun, rbunt.position, rbunt.rotation);


                        }
                        raycastChk = false;
                    }
                    else if (hit.collider.tag == "lBun")
                    {
                        if (!longb)
                        {

                            longb = Instantiate(lbun, lbunt.position, lbunt.rotation);
                        }
                        raycastChk = false;

                    }
                    else if (hit.collider.tag == "tomato")
                    {
                        // Placement depends on which buns exist: round only spawns the round
                        // tomato, long only spawns the long one at the same point, and both open
                        // the choice panel. With no bun nothing spawns, yet the gate still closes.
                        if (Roundb && !longb)
                        {
                            if (Roundb && !Tomatos)
                            {
                                Tomatos = Instantiate(Tomato, Tomatot.position, Tomatot.rotation);
                            }
                        }
                        else if (!Roundb && longb)
                        {
                            if (longb && !Tomatos2)
                            {
                                Tomatos2 = Instantiate(Tomatol, Tomatot.position, Tomatot.rotation);

                            }

                        }
                        else if (Roundb && longb)
                        {
                            Selecttomatos.gameObject.SetActive(true);
                            rayImage.gameObject.SetActive(false);
                        }
                        raycastChk = false;

                    }
                    else if (hit.collider.tag == "salad")
                    {
                        // Salad follows the same three bun cases as the tomato.
                        if (Roundb && !longb)
                        {
                            if (!Saladw)
                            {
                                Saladw = Instantiate(salad, saladt.position, saladt.rotation);
                            }
                        }
                        else if (!Roundb && longb)
                        {
                            if (!Saladw2)
                            {
                                Saladw2 = Instantiate(saladl, saladt.position, saladt.rotation);
                            }
                        }
                        else if (Roundb && longb)
                        {
                            SelectSalad.gameObject.SetActive(true);
                            rayImage.gameObject.SetActive(false);
                        }
                        raycastChk = false;
                    }
                    else if (hit.collider.tag == "chees")
                    {
                        // Cheese goes only on the round bun, whether or not a long bun exists.
                        if (Roundb && !Cheese)
                        {
                            Cheese = Instantiate(chees, cheest.position, cheest.rotation);
                        }
                        raycastChk = false;
                    }
                    else if (hit.collider.tag == "rKabab")
                    {
                        // Only one round patty can be on the grill. Spawning it sets rKabaChk,
                        // which starts the Update timer from whatever rKababTime holds; that is
                        // zero after a serve.
                        if (!RUnFryK)
                        {
                            rImage.gameObject.SetActive(true);
                            rKabaChk = true;

                            RUnFryK = Instantiate(rKabab, rKababt.position, rKababt.rotation);
                            roundSmoke.SetActive(true);
                            if (!rKababSound.enabled)
                            {
                                rKababSound.enabled = true;
                                rKababSound.Play();
                            }
                            else
                            {
                                rKababSound.Play();
                            }
                        }
                        raycastChk = false;

                    }
                    else if (hit.collider.tag == "lKabab")
                    {
                        if (!LUnFreK)
                        {
                            lKabaChk = true;

                            squareSmoke.SetActive(true);
                            LUnFreK = Instantiate(lKabab, lKababt.position, lKababt.rotation);
                            if (!lKababSound.enabled)
                            {
                                lKababSound.enabled = true;
                                lKababSound.Play();
                            }
                            else
                            {
                                lKababSound.Play();
                            }
                        }
                        raycastChk = false;
                    }
                    else if (hit.collider.tag == "fryR")
                    {
                        // A good serve needs a round bun, no fried patty yet, and the patty inside
                        // the eight-to-twelve second window, where rKabaChk and rKabaDeschk are
                        // both false.
                        if (RUnFryK && !RFryK && Roundb && !rKabaChk && !rKabaDeschk)
                        {
                            rKababGree.fillAmount = 0;
                            rKababBrow.fillAmount = 0;
                            rImage.gameObject.SetActive(false);
                            rKababTime = 0f;
                            // Unity destroys the object at the end of the frame, so the next lines
                            // can still copy its material onto the fried patty; after that RUnFryK
                            // tests as null and a new patty can be placed.
                            Destroy(RUnFryK);
                            RFryK = Instantiate(rFryKabab, rFryKababt.position, rFryKababt.rotation);
                            RFryK.GetComponent<Renderer>().material = RUnFryK.GetComponent<Renderer>().material;
                            roundSmoke.SetActive(false);
                        }
                        else if (rKabaDeschk)
                        {
                            // A burnt patty is replaced by the burnt model, but RFryK stays empty,
                            // so no round recipe can use it.
                            rKababGree.fillAmount = 0;
                            rKababBrow.fillAmount = 0;
                            rImage.gameObject.SetActive(false);
                            rKababTime = 0f;
                            Destroy(RUnFryK);
                            var burntKabab = Instantiate(rkDestroKabab, rFryKababt.position, rFryKababt.rotation);
                            burntKabab.GetComponent<Renderer>().material = RUnFryK.GetComponent<Renderer>().material;
                            roundSmoke.SetActive(false);
                            rKabaDeschk = false;

                        }
                        // The grill sound stops on every fryR tap, whether or not anything was
                        // served.
                        if (rKababSound.enabled)
                        {
                            rKababSound.enabled = false;
                            rKababSound.Stop();
                        }
                        else
                        {
                            rKababSound.Stop();
                        }
                        raycastChk = false;

                    }
                    else if (hit.collider.tag == "fryL")
                    {
                        // Long patty counterpart of fryR. It needs a long bun and a cooked patty
                        // that is not burnt.
                        if (LUnFreK && !LFreK && longb && !lKabaChk && !lKabaDeschk)
                        {
                            lKababGree.fillAmount = 0;
                            lKababBrow.fillAmount = 0;
                            lImage.gameObject.SetActive(false);
                            lKababTime = 0f;
                            Destroy(LUnFreK);
                            LFreK = Instantiate(lFryKabab, lFryKababt.position, lFryKababt.rotation);
                            LFreK.GetComponent<Renderer>().material = LUnFreK.GetComponent<Renderer>().material;
                            squareSmoke.SetActive(false);


                        }
                        else if (lKabaDeschk)
                        {
                            lKababGree.fillAmount = 0;
                            lKababBrow.fillAmount = 0;
                            lImage.gameObject.SetActive(false);
                            lKabaDeschk = false;
                            lKababTime = 0f;
                            Destroy(LUnFreK);
                            var burntKabab = Instantiate(lkDestroKabab, lFryKababt.position, lFryKababt.rotation);
                            burntKabab.GetComponent<Renderer>().material = LUnFreK.GetComponent<Renderer>().material;
                            squareSmoke.SetActive(false);
                        }
                        if (lKababSound.enabled)
                        {
                            lKababSound.enabled = false;
                            lKababSound.Stop();
                        }
                        else
                        {
                            lKababSound.Stop();
                        }
                        raycastChk = false;
                    }
                    else if (hit.collider.tag == "rBurger")
                    {

                        // Burger taps run the recipes for the current order and leave the gate
                        // open.
                        OrdrNumberFun();
                    }

                    else if (hit.collider.tag == "lBurger")
                    {

                        OrdrNumberFun();
                    }

                    else if (hit.collider.tag == "fries")
                    {
                        // Fries need two taps. The first starts the machine; the second spawns
                        // three portions at friest and resets friesCount.
                        if (!friesobj)
                        {
                            friesCount += 1;
                            if (friesCount < 2)
                            {
                                if (!FriesSound.enabled)
                                {
                                    FriesSound.enabled = true;
                                    FriesSound.Play();
                                }
                                else
                                {
                                    FriesSound.Play();
                                }
                                friesMachine.GetComponent<BoxCollider>().enabled = false;
                                friesMachine.transform.DOMoveZ(59.77f, 0.5f);
                                friesChk = true;
                            }
                            else
                            {
                                // The source colliders are enabled before cloning so the clones
                                // start with them on; Fries() turns the source colliders off
                                // again.
                                fries.GetComponent<BoxCollider>().enabled = true;
                                fries2.GetComponent<BoxCollider>().enabled = true;
                                fries3.GetComponent<BoxCollider>().enabled = true;
                                friesCount = 0;
                                friesobj = Instantiate(fries, friest.position, friest.rotation);
                                friesobj2 = Instantiate(fries2, friest.position, friest.rotation);
                                friesobj3 = Instantiate(fries3, friest.position, friest.rotation);
                                friesChk = false;
                            }
                        }
                        raycastChk = false;
                    }
                    else if (hit.collider.tag == "juice")
                    {
                        // The timer starts once per glass. Repeat taps only toggle the machine
                        // sound, enabling and playing it when disabled and stopping it otherwise.
                        if (juiceCount < 1)
                        {
                            juiceCount += 1;
                            juiceChk = true;
                        }
                        if (!JuicerSound.enabled)
                        {
                            JuicerSound.enabled = true;
                            JuicerSound.Play();
                        }
                        else
                        {
                            JuicerSound.Stop();
                        }
                        raycastChk = false;
                    }
                    else if (hit.collider.tag == "glass")
                    {
                        // Resetting juiceCount and juiceTime readies the machine for the next
                        // juice once juice() serves this one.
                        juiceCount = 0;
                        juice();
                        juiceTime = 0;
                        raycastChk = false;
                    }
                    else if (hit.collider.tag == "friesReady")
                    {
                        Debug.Log("Fries hit");
                        Fries();
                        raycastChk = false;
                    }
                    else if(hit.collider.tag == "ketchup")
                    {

                        // Ketchup needs the long bun and no ketchup already placed. The piece is
                        // spawned by KetchupOn 2.7 s after the animation trigger.
                        if (longb && !KetchupStatic)
                        {
                           
                            KetchupAnim.SetTrigger("on");
                            Invoke("KetchupOn", 2.7f);
                        }
                        raycastChk = false;
                    }


                }
            }
        }
    }
    #endregion fixedupdate

    /// <summary>
    /// The clone made here is the KetchupStatic that every long recipe requires.
    /// </summary>
    private void KetchupOn()
    {
        KetchupStatic = Instantiate(Ketchupl, KetchupTransform.position, KetchupTransform.rotation);
    }
    #region Tomatos
    /// <summary>
    /// Each choice-panel handler hides its panel, restores the ray image, spawns the chosen variant
    /// if it is missing, and reopens the touch gate.
    /// </summary>
    public void TomatosSelectionR()
    {
        rayImage.gameObject.SetActive(true);
        Selecttomatos.gameObject.SetActive(false);
        if (!Tomatos)
        {
            Tomatos = Instantiate(Tomato, Tomatot.position, Tomatot.rotation);
        }
        raycastChk = true;
    }
    public void TomatosSelectionL()
    {
        rayImage.gameObject.SetActive(true);
        Selecttomatos.gameObject.SetActive(false);
        if (!Tomatos2)
        {
            Tomatos2 = Instantiate(Tomatol, Tomatot.position, Tomatot.rotation);

        }
        raycastChk = true;
    }
    #endregion
    #region Salad
    public void SaladSelectionR()
    {
        rayImage.gameObject.SetActive(true);
        SelectSalad.gameObject.SetActive(false);

        if (!Saladw)
        {
            Saladw = Instantiate(salad, saladt.position, saladt.rotation);
        }
        raycastChk = true;
    }
    public void SaladSelectionL()
    {
        rayImage.gameObject.SetActive(true);
        SelectSalad.gameObject.SetActive(false);

        if (!Saladw2)
        {
            Saladw2 = Instantiate(saladl, saladt.position, saladt.rotation);
        }
        raycastChk = true;
    }
    #endregion
    #region "Deal orientation"
    #region r burger


    /// <summary>
    /// Round recipe 1 needs bun, fried patty and salad. Any extra tomato or cheese makes it a wrong
    /// burger: every piece jumps to DestroEndValue and is destroyed after 2.5 s. Otherwise
    /// rburgerNum becomes 1, the tick shows, and the pieces jump to endValue over 2 s and are
    /// hidden after 3 s.
    /// </summary>
    public void rBurger1()
    {
        Debug.Log("Working Burger");
        if (Roundb && RFryK && Saladw)
        {
            if (Tomatos || Cheese)
            {

                if (Tomatos)
                {
                    RoundBurgerReady.Add(Tomatos);
                }
                if (Cheese)
                {
                    RoundBurgerReady.Add(Cheese);
                }
                RoundBurgerReady.Add(Roundb);
                RoundBurgerReady.Add(RFryK);
                RoundBurgerReady.Add(Saladw);
                foreach (GameObject obj in RoundBurgerReady)
                {
                    obj.transform.DOJump(DestroEndValue, 2, 1, 1);
                }
                Invoke("RounbugerDestroy", 2.5f);
            }
            else
            {
                rburgerNum = 1;
                RoundBurgerReady.Add(Roundb);
                RoundBurgerReady.Add(RFryK);
                RoundBurgerReady.Add(Saladw);
                rBurgerTik.gameObject.SetActive(true);
                Invoke("RounbugerOff", 3f);
                foreach (GameObject obj in RoundBurgerReady)
                {
                    obj.transform.DOJump(endValue, 2, 1, 2);
                }
            }
        }
    }
    /// <summary>
    /// Destroying the pieces makes their static references test as null, so the same pieces can be
    /// spawned again.
    /// </summary>
    void RounbugerDestroy()
    {
        foreach (GameObject obj in RoundBurgerReady)
        {
            Destroy(obj);
        }
        RoundBurgerReady.Clear();
    }
    /// <summary>
    /// Hiding keeps the static references non-null and the list filled, so the served pieces still
    /// count as present for later taps.
    /// </summary>
    void RounbugerOff()
    {
        foreach (GameObject obj in RoundBurgerReady)
        {
            obj.SetActive(false);
        }
    }
    /// <summary>
    /// Recipe 2 needs tomato; salad or cheese sends the burger to the discard path.
    /// </summary>
    public void rBurger2()
    {

        if (Roundb && RFryK && Tomatos)
        {
            if (Saladw || Cheese)
            {

                if (Saladw)
                {
                    RoundBurgerReady.Add(Saladw);
                }
                if (Cheese)
                {
                    RoundBurgerReady.Add(Cheese);
                }
                RoundBurgerReady.Add(Roundb);
                RoundBurgerReady.Add(RFryK);
                RoundBurgerReady.Add(Tomatos);
                foreach (GameObject obj in RoundBurgerReady)
                {
                    obj.transform.DOJump(DestroEndValue, 2, 1, 1);
                }
                Invoke("RounbugerDestroy", 2.5f);
            }
            else
            {
                rburgerNum = 2;
                RoundBurgerReady.Add(Roundb);
                RoundBurgerReady.Add(RFryK);
                RoundBurgerReady.Add(Tomatos);
                rBurgerTik.gameObject.SetActive(true);
                Invoke("RounbugerOff", 3f);
                foreach (GameObject obj in RoundBurgerReady)
                {
                    obj.transform.DOJump(endValue, 2, 1, 2);
                }
            }
        }
    }
    /// <summary>
    /// Recipe 3 needs cheese; salad or tomato sends the burger to the discard path.
    /// </summary>
    public void rBurger3()
    {
        if (Roundb && RFryK && Cheese)
        {
            if (Saladw || Tomatos)
            {

                if (Saladw)
                {
                    RoundBurgerReady.Add(Saladw);
                }
                if (Tomatos)
                {
                    RoundBurgerReady.Add(Tomatos);
                }
                RoundBurgerReady.Add(Roundb);
                RoundBurgerReady.Add(RFryK);
                RoundBurgerReady.Add(Cheese);
                foreach (GameObject obj in RoundBurgerReady)
                {
                    obj.transform.DOJump(DestroEndValue, 2, 1, 1);
                }
                Invoke("RounbugerDestroy", 2.5f);
            }
            else
            {
                rburgerNum = 3;
                RoundBurgerReady.Add(Roundb);
                RoundBurgerReady.Add(RFryK);
                RoundBurgerReady.Add(Cheese);
                rBurgerTik.gameObject.SetActive(true);
                Invoke("RounbugerOff", 3f);
                foreach (GameObject obj in RoundBurgerReady)
                {
                    obj.transform.DOJump(endValue, 2, 1, 2);
                }
            }
        }
    }
    /// <summary>
    /// Recipe 4 needs salad and tomato, and cheese discards. Example: with salad and tomato on the
    /// bun, rBurger1 discards while this recipe serves.
    /// </summary>
    public void rBurger4()
    {

        if (Roundb && RFryK && Saladw && Tomatos)
        {
            if (Cheese)
            {

                RoundBurgerReady.Add(Cheese);
                RoundBurgerReady.Add(Saladw);
                RoundBurgerReady.Add(Roundb);
                RoundBurgerReady.Add(RFryK);
                RoundBurgerReady.Add(Tomatos);
                foreach (GameObject obj in RoundBurgerReady)
                {
                    obj.transform.DOJump(DestroEndValue, 2, 1, 1);
                }
                Invoke("RounbugerDestroy", 2.5f);
            }
            else
            {
                rburgerNum = 4;
                RoundBurgerReady.Add(Roundb);
                RoundBurgerReady.Add(RFryK);
                RoundBurgerReady.Add(Saladw);
                RoundBurgerReady.Add(Tomatos);
                rBurgerTik.gameObject.SetActive(true);
                Invoke("RounbugerOff", 3f);
                foreach (GameObject obj in RoundBurgerReady)
                {
                    obj.transform.DOJump(endValue, 2, 1, 2);
                }
            }
        }
    }
    /// <summary>
    /// Recipe 5 needs salad and cheese; tomato sends the burger to the discard path.
    /// </summary>
    public void rBurger5()
    {

        if (Roundb && RFryK && Saladw && Cheese)
        {
            if (Tomatos)
            {

                RoundBurgerReady.Add(Tomatos);
                RoundBurgerReady.Add(Roundb);
                RoundBurgerReady.Add(RFryK);
                RoundBurgerReady.Add(Saladw);
                RoundBurgerReady.Add(Cheese);
                foreach (GameObject obj in RoundBurgerReady)
                {
                    obj.transform.DOJump(DestroEndValue, 2, 1, 1);
                }
                Invoke("RounbugerDestroy", 2.5f);
            }
            else
            {
                rburgerNum = 5;
                RoundBurgerReady.Add(Roundb);
                RoundBurgerReady.Add(RFryK);
                RoundBurgerReady.Add(Saladw);
                RoundBurgerReady.Add(Cheese);
                rBurgerTik.gameObject.SetActive(true);
                Invoke("RounbugerOff", 3f);
                foreach (GameObject obj in RoundBurgerReady)
                {
                    obj.transform.DOJump(endValue, 2, 1, 2);
                }
            }
        }
    }
    /// <summary>
    /// Recipe 6 needs tomato and cheese; salad sends the burger to the discard path.
    /// </summary>
    public void rBurger6()
    {

        if (Roundb && RFryK && Tomatos && Cheese)
        {
            if (Saladw)
            {

                RoundBurgerReady.Add(Saladw);
                RoundBurgerReady.Add(Roundb);
                RoundBurgerReady.Add(RFryK);
                RoundBurgerReady.Add(Tomatos);
                RoundBurgerReady.Add(Cheese);
                foreach (GameObject obj in RoundBurgerReady)
                {
                    obj.transform.DOJump(DestroEndValue, 2, 1, 1);
                }
                Invoke("RounbugerDestroy", 2.5f);
            }
            else
            {
                rburgerNum = 6;
                RoundBurgerReady.Add(Roundb);
                RoundBurgerReady.Add(RFryK);
                RoundBurgerReady.Add(Tomatos);
                RoundBurgerReady.Add(Cheese);
                rBurgerTik.gameObject.SetActive(true);
                Invoke("RounbugerOff", 3f);
                foreach (GameObject obj in RoundBurgerReady)
                {
                    obj.transform.DOJump(endValue, 2, 1, 2);
                }
            }
        }
    }
    #endregion r burger
    #region L burger
    void LongbugerDestroy()
    {
        foreach (GameObject obj in LongBurgerReady)
        {
            Destroy(obj);
        }
        LongBurgerReady.Clear();
    }
    void LongbugerOff()
    {
        foreach (GameObject obj in LongBurgerReady)
        {
            obj.SetActive(false);
        }
    }
    /// <summary>
    /// Every long recipe needs the long bun, a fried long patty and ketchup. Recipe 1 adds salad
    /// and discards the burger if tomato is present.
    /// </summary>
    public void lBurger1()
    {


        if (longb && LFreK && Saladw2 && KetchupStatic)
        {
            if (Tomatos2)

            {


                LongBurgerReady.Add(Tomatos2);
                LongBurgerReady.Add(longb);
                LongBurgerReady.Add(LFreK);
                LongBurgerReady.Add(Saladw2);
                LongBurgerReady.Add(KetchupStatic);
                foreach (GameObject obj in LongBurgerReady)
                {
                    obj.transform.DOJump(DestroEndValue, 2, 1, 1);
                }
                Invoke("LongbugerDestroy", 2.5f);
            }
            else
            {
                lburgerNum = 1;
                LongBurgerReady.Add(longb);
                LongBurgerReady.Add(LFreK);
                LongBurgerReady.Add(Saladw2);
                LongBurgerReady.Add(KetchupStatic);
                lBurgerTik.gameObject.SetActive(true);
                Invoke("LongbugerOff", 3f);
                foreach (GameObject obj in LongBurgerReady)
                {
                    obj.transform.DOJump(endValue, 2, 1, 2);
                }
            }
        }
    }

    /// <summary>
    /// Long recipe 2 adds tomato and discards the burger if salad is present.
    /// </summary>
    public void lBurger2()
    {


        if (longb && LFreK && Tomatos2 && KetchupStatic)
        {
            if (Saladw2)

            {


                LongBurgerReady.Add(Saladw2);
                LongBurgerReady.Add(longb);
                LongBurgerReady.Add(LFreK);
                LongBurgerReady.Add(Tomatos2);
                LongBurgerReady.Add(KetchupStatic);
                foreach (GameObject obj in LongBurgerReady)
                {
                    obj.transform.DOJump(DestroEndValue, 2, 1, 1);
                }
                Invoke("LongbugerDestroy", 2.5f);
            }
            else
            {
                lburgerNum = 2;
                LongBurgerReady.Add(longb);
                LongBurgerReady.Add(LFreK);
                LongBurgerReady.Add(Tomatos2);
                LongBurgerReady.Add(KetchupStatic);
                lBurgerTik.gameObject.SetActive(true);
                Invoke("LongbugerOff", 3f);
                foreach (GameObject obj in LongBurgerReady)
                {
                    obj.transform.DOJump(endValue, 2, 1, 2);
                }
            }
        }
    }
    /// <summary>
    /// Long recipe 3 needs both salad and tomato. No other long ingredient exists to reject, so it
    /// has no discard path.
    /// </summary>
    public void lBurger3()
    {


        if (longb && LFreK && Saladw2 && Tomatos2 && KetchupStatic)
        {

            lburgerNum = 3;

            LongBurgerReady.Add(longb);
            LongBurgerReady.Add(LFreK);
            LongBurgerReady.Add(Saladw2);
            LongBurgerReady.Add(Tomatos2);
            LongBurgerReady.Add(KetchupStatic);
            Invoke("LongbugerOff", 3f);
            lBurgerTik.gameObject.SetActive(true);
            foreach (GameObject obj in LongBurgerReady)
            {
                obj.transform.DOJump(endValue, 2, 1, 2);
            }
        }
    }

    #endregion lBurger
    #endregion
    #region Fries
    /// <summary>
    /// Serves only after the second fries tap has spawned the portions. It records OrderNumber,
    /// jumps the three portions to endValue, shows the tick and hides the portions after 3 s.
    /// </summary>
    public void Fries()
    {
        if (friesobj)
        {

            friesNumber = OrderNumber;
            friesobj.transform.DOJump(endValue, 2, 1, 1.5f);
            friesobj2.transform.DOJump(endValue, 2, 1, 1.5f);
            friesobj3.transform.DOJump(endValue, 2, 1, 1.5f);
            fries.GetComponent<BoxCollider>().enabled = false;
            fries2.GetComponent<BoxCollider>().enabled = false;
            fries3.GetComponent<BoxCollider>().enabled = false;
            FriesList.Add(friesobj);
            FriesList.Add(friesobj2);
            FriesList.Add(friesobj3);
            FriesTik.gameObject.SetActive(true);
            Invoke("FriesDestroy", 3f);

        }
    }
    /// <summary>
    /// Only hides the portions. friesobj stays non-null, so the fries tap does nothing until that
    /// object is destroyed.
    /// </summary>
    void FriesDestroy()
    {
        foreach (GameObject obj in FriesList)
        {
            obj.SetActive(false);
        }
    }
    /// <summary>
    /// Run from the glass tap. It swaps the colliders back so the machine can be tapped for a new
    /// juice, and hides the glass after 3 s.
    /// </summary>
    public void juice()
    {
        juiceNumber = OrderNumber;
        Glass.transform.DOJump(endValue, 2, 1, 1.5f);
        Glass.GetComponent<BoxCollider>().enabled = false;
        JuiceMacine.GetComponent<BoxCollider>().enabled = true;
        JuiceTik.gameObject.SetActive(true);

        Invoke("JuiceOff", 3f);
    }
    void JuiceOff()
    {
        Glass.SetActive(false);
    }
    #endregion Fries
    #region Order number calling

    #region Deal Class
    /// <summary>
    /// Each Deal method tries its round and long recipes. A recipe that fails its required
    /// ingredients leaves its side untouched. Only Deal1 checks all four numbers against
    /// the order.
    /// </summary>
    public void Deal1()
    {
        rBurger1();
        lBurger1();
        // Deal1 serves order 0 with recipe 1 on both burgers, so the burger numbers are compared
        // with OrderNumber + 1, and fries and juice with OrderNumber.
        if (rburgerNum == OrderNumber + 1 && lburgerNum == OrderNumber + 1 && friesNumber == OrderNumber && juiceNumber == OrderNumber)
        {
            Debug.Log("OrderDone Congrate");
        }
    }
    /// <summary>
    /// Each of these pairs one round recipe with one long recipe; the pairing for each order is
    /// noted beside its case in OrdrNumberFun.
    /// </summary>
    public void Deal2()
    {
        rBurger1();
        lBurger2();
    }
    public void Deal3()
    {
        rBurger2();
        lBurger2();
    }
    public void Deal4()
    {
        rBurger2();
        lBurger3();
    }
    public void Deal5()
    {
        rBurger3();
        lBurger1();
    }
    public void Deal6()
    {
        rBurger3();
        lBurger3();
    }
    public void Deal7()
    {
        rBurger4();
        lBurger1();
    }
    public void Deal8()
    {
        rBurger4();
        lBurger2();
    }
    public void Deal9()
    {
        rBurger4();
        lBurger3();
    }
    public void Deal10()
    {
        rBurger5();
        lBurger1();
    }
    public void Deal11()
    {
        rBurger5();
        lBurger2();
    }
    public void Deal12()
    {
        rBurger5();
        lBurger3();
    }
    public void Deal13()
    {
        rBurger6();
        lBurger1();
    }
    public void Deal14()
    {
        rBurger6();
        lBurger2();
    }
    public void Deal15()
    {
        rBurger6();
        lBurger3();
    }
    #endregion Deal
    #region OrderFun

    /// <summary>
    /// Maps OrderNumber 0 to 14 onto cases 1 to 15. Example: OrderNumber 4 gives case 5, so Deal5
    /// tries round recipe 3 (cheese) and long recipe 1 (salad with ketchup). Any other order number
    /// returns without serving.
    /// </summary>
    public void OrdrNumberFun()
    {

        switch (OrderNumber + 1)
        {

            // In the case notes, R and L give the round and long recipe numbers tried.
            case 1://R(Deal-1),L(Deal-1)
                Deal1();
                break;
            case 2://R(Deal-1),L(Deal-2)
                Deal2();
                break;
            case 3://R(Deal-2),L(Deal-2)
                Deal3();
                break;
            case 4: //R(Deal-2),L(Deal-3)
                Deal4();
                break;
            case 5://R(Deal-3),L(Deal-1)
                Deal5();
                break;
            case 6: //R(Deal-3),L(Deal-3)
                Deal6();
                break;
            case 7://R(Deal-4),L(Deal-1)
                Deal7();
                break;
            case 8://R(Deal-4),L(Deal-2)
                Deal8();
                break;
            case 9://R(Deal-4),L(Deal-3)
                Deal9();
                break;
            case 10://R(Deal-5),L(Deal-1)
                Deal10();
                break;
            case 11://R(Deal-5),L(Deal-2)
                Deal11();
                break;
            case 12://R(Deal-5),L(Deal-3)
                Deal12();
                break;
            case 13://R(Deal-6),L(Deal-1)
                Deal13();
                break;
            case 14://R(Deal-6),L(Deal-2)
                Deal14();
                break;
            case 15://R(Deal-6),L(Deal-3)
                Deal15();
                break;
            default:
                return;
        }
    }
    #endregion OderFun
    #endregion
}
