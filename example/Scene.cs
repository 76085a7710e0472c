/*
 * Builds the playable scene in code. Make creates each GameObject with its name, tag, active
 * state, parent and world position. Ui, Tray and Prefab wrap Make for images, collider-carrying
 * trays and template objects. Build then wires the results into the public fields of the game's
 * scripts. It works top to bottom through the dining room, the kitchen and the cooking table,
 * keeping objects in locals so a later section can hand an earlier object, such as the fade image
 * or the player camera, to another script. Host calls Build when it is constructed, and again
 * after PlayerLoop.Clear on a load command.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityStandardAssets.Characters.ThirdPerson;

/// <summary>
/// The scene, built in code since there is no scene file: the objects that the scripts' fields
/// name, wired as the editor would. Blank placeholders stand for art. The cooking camera looks
/// along +z, so each thing on the cooking table has its own x and y; the triggers stand behind it.
/// </summary>
public static class Scene
{
    /// <summary>
    /// On a load command, Host clears PlayerLoop before calling this again. Without that clear, a
    /// second build would leave two objects of every name, and Host.Find would pick the last active
    /// one.
    /// </summary>
    public static void Build()
    {
        // Dining room
        GameObject player = Make("Player", null, true, 0, 0, -50, "Player");
        // Host's enter and exit commands pass this collider as the other argument, and
        // tableColli.OnTriggerEnter only reacts when that object's tag is "Player".
        player.AddComponent<BoxCollider>();
        Animator playerAnim = player.AddComponent<Animator>();
        player.AddComponent<ThirdPersonCharacter>();
        // One inactive Dish under the player is shared: both tables' menu.dish and
        // rayCastRope.Dish receive this same object.
        GameObject dish = Make("Dish", player, false);
        GameObject playerController = Make("PlayerController");
        JoysticArrowOn joystick = playerController.AddComponent<JoysticArrowOn>();
        joystick.arrow = Make("JoystickArrow", playerController, false);
        joystick.hand = Make("JoystickHand", playerController, false);
        // Both this camera and CookingCam carry the MainCamera tag. Host.Tap projects a target's
        // position to a touch point through Camera.main.
        GameObject playerCam = Make("PlayerCam", null, true, 0, 20, -30, "MainCamera");
        playerCam.AddComponent<Camera>();

        Image fade = Ui("Fade", null, false);
        Image menuImage = Ui("MenuImage", null, false);
        // Both arrays hold fifteen entries, and index i in each belongs to the same ItemN object.
        // Every table's menu gets these same two arrays rather than copies of its own.
        var items = new Image[15];
        var itemsAnim = new Animator[15];
        for (int i = 0; i < items.Length; i++)
        {
            // Names run Item1 to Item15 because of i + 1. The items are active themselves, but
            // they stay inactive in the hierarchy until MenuImage is switched on.
            items[i] = Ui("Item" + (i + 1), menuImage.gameObject, true);
            itemsAnim[i] = items[i].gameObject.AddComponent<Animator>();
        }
        Image currentMenu = Ui("CurrentMenu", null, false);
        Image orderTime = Ui("OrderTime", currentMenu.gameObject, true);
        GameObject cookingRing = Make("CookingRing", null, false);
        GameObject arrow = Make("Arrow");
        GameObject kitchenArrow = Make("KitchenArrow", null, false);

        // Cubes starts inactive, so every table and ring under it is inactive in the hierarchy.
        // Host's enter and exit skip a target that is not activeInHierarchy, so the table triggers
        // do nothing until Cubes is turned on.
        GameObject cubeList = Make("Cubes", null, false);
        Make("Dining").AddComponent<cubeScOn>().cubeList = cubeList;
        var tables = new GameObject[2];
        var rings = new GameObject[2];
        for (int t = 0; t < tables.Length; t++)
        {
            // x = 10 * t - 5 puts Table1 at (-5, 0, -50) and Table2 at (5, 0, -50), each with its
            // ring on the same point and the same z as the player.
            tables[t] = Make("Table" + (t + 1), cubeList, true, 10 * t - 5, 0, -50);
            rings[t] = Make("Ring" + (t + 1), cubeList, true, 10 * t - 5, 0, -50);
            tables[t].AddComponent<BoxCollider>();
            menu m = tables[t].AddComponent<menu>();
            // tableColli.OnTriggerEnter copies this index into the static tableColli.order: 0 for
            // Table1, 1 for Table2. It matches the position in the tables array handed to ArrowSc
            // and rayCastRope.
            tables[t].AddComponent<tableColli>().index = t;
            tables[t].AddComponent<orderId>();
            // Apart from ringParticle and DomDish, every reference set here is the same object for
            // both tables, so both menus drive one shared menu image, cooking ring, current menu
            // and fade.
            m.MenuImage = menuImage;
            m.Items = items;
            m.green = Color.green;
            m.white = Color.white;
            m.ringParticle = rings[t];
            m.cookingRing = cookingRing;
            m.currentMenu = currentMenu;
            m.dish = dish;
            m.playerAnim = playerAnim;
            m.fadeImage = fade;
            // Each table gets its own inactive DomDish1 or DomDish2 under Cubes.
            m.DomDish = Make("DomDish" + (t + 1), cubeList, false);
            m.itemsAnim = itemsAnim;
            m.ordrTime = 60;
            m.orderTimeimage = orderTime;
            m.arrow = arrow;
            m.KitchenArrow = kitchenArrow;
        }
        // ArrowSc receives the very array that rayCastRope.cubes gets below, so a table index
        // means the same table in both scripts and in tableColli.
        arrow.AddComponent<ArrowSc>().tables = tables;

        // BurgerDetail is active, while each of its icons starts inactive.
        GameObject burgerDetail = Make("BurgerDetail");
        burgerDetailSc detail = burgerDetail.AddComponent<burgerDetailSc>();
        detail.rBurger1 = Make("RBurger1", burgerDetail, false);
        detail.rBurger2 = Make("RBurger2", burgerDetail, false);
        detail.rBurger3 = Make("RBurger3", burgerDetail, false);
        detail.rBurger4 = Make("RBurger4", burgerDetail, false);
        detail.rBurger5 = Make("RBurger5", burgerDetail, false);
        detail.rBurger6 = Make("RBurger6", burgerDetail, false);
        detail.lBurger1 = Make("LBurger1", burgerDetail, false);
        detail.lBurger2 = Make("LBurger2", burgerDetail, false);
        detail.lBurger3 = Make("LBurger3", burgerDetail, false);
        detail.Fries = Make("FriesIcon", burgerDetail, false);
        detail.Juice = Make("JuiceIcon", burgerDetail, false);

        // GameOver and LevelComplete only activate these panels, so both panels must start
        // inactive here.
        GameManager gameManager = Make("GameManager").AddComponent<GameManager>();
        gameManager.gameOverPanel = Make("GameOverPanel", null, false);
        gameManager.levelCompletePanel = Make("LevelCompletePanel", null, false);
        // DishTaker stands on the player's starting point, (0, 0, -50).
        GameObject dishTaker = Make("DishTaker", null, true, 0, 0, -50);
        dishTaker.AddComponent<BoxCollider>();
        dishTaker.AddComponent<DishTakerSc>();
        GameObject messagePanel = Make("MessagePanel");
        msgsshown message = messagePanel.AddComponent<msgsshown>();
        // The panel script's msgPanel is the panel object itself.
        message.msgPanel = messagePanel;
        message.msg = "Take the order, cook it and bring it back before the time runs out!";
        message.msgshowm = Make("Message", messagePanel).AddComponent<Text>();
        GameObject audioManager = Make("AudioManager");
        audioManager.AddComponent<AudioSource>();
        AudioManager sounds = audioManager.AddComponent<AudioManager>();
        // Format in Host prints a Unity object by its name, so Show lists these clips as rKaba,
        // lKaba and so on.
        sounds.rKabaS = new AudioClip("rKaba");
        sounds.lKabaS = new AudioClip("lKaba");
        sounds.FriesS = new AudioClip("Fries");
        sounds.JuicerS = new AudioClip("Juicer");
        sounds.foodReadyS = new AudioClip("foodReady");

        // Kitchen
        GameObject kitchenInterior = Make("KitchenInterior");
        // Stove and Tutorial share the player's z of -50 and differ only in height, 10 and 5.
        GameObject stove = Make("Stove", null, true, 0, 10, -50);
        stove.AddComponent<BoxCollider>();
        stoveCollider stoveSc = stove.AddComponent<stoveCollider>();
        GameObject tutorial = Make("Tutorial", null, true, 0, 5, -50);
        tutorial.AddComponent<BoxCollider>();
        tutorialImageOnSc hints = tutorial.AddComponent<tutorialImageOnSc>();
        hints.burgerHand = Make("BurgerHand", tutorial, false);
        hints.burgerReadyhand = Make("BurgerReadyHand", tutorial, false);
        hints.kababH = Make("KababHand", tutorial, false);
        hints.KababReadyH = Make("KababReadyHand", tutorial, false);
        hints.friesH = Make("FriesHand", tutorial, false);
        hints.friesReadyH = Make("FriesReadyHand", tutorial, false);
        hints.juiceH = Make("JuiceHand", tutorial, false);
        hints.saladHand = Make("SaladHand", tutorial, false);
        hints.glassHand = Make("GlassHand", tutorial, false);
        // RayImage starts inactive. Host.Tap only looks for camerImage on active objects, so its
        // pointer handlers run only once this object is on. The object reaches scripts both as a
        // GameObject (stoveSc.RayImage, r.rayiMage) and as the Image (r.rayImage).
        Image rayImage = Ui("RayImage", null, false);
        rayImage.gameObject.AddComponent<camerImage>();
        // The cooking camera sits at z -10 and looks along +z, so the table objects at z 0 are 10
        // units in front of it.
        GameObject cookingCam = Make("CookingCam", null, false, 0, 0, -10, "MainCamera");
        cookingCam.AddComponent<Camera>();
        GameObject wall = Make("Wall", null, false);
        GameObject table = Make("CookingTable", null, false);
        // TutorialImage is active itself, but it is inactive in the hierarchy while CookingTable
        // is off.
        Make("TutorialImage", table).AddComponent<tutorialImageoffSc>();
        stoveSc.fadeImage = fade;
        stoveSc.KitchenInterior = kitchenInterior;
        stoveSc.Wall = wall;
        stoveSc.CookingTable = table;
        stoveSc.playerCam = playerCam;
        stoveSc.CookingCam = cookingCam;
        stoveSc.playerController = playerController;
        stoveSc.player = player;
        stoveSc.RayImage = rayImage.gameObject;

        // The prefabs wait under an inactive root; toppings and cooked patties have no collider.
        GameObject prefabs = Make("Prefabs", null, false);
        // tray is given to rayCastRope.endValue. bin is given to the burnt patties' thingsMove, to
        // dustBinvalue and to DestroEndValue.
        Vector3 tray = new Vector3(0, -6, 0), bin = new Vector3(8, -6, 0);
        var r = table.AddComponent<rayCastRope>();
        // Each template is active, but it sits under the inactive Prefabs root, so none is
        // activeInHierarchy. Only those created with true get a BoxCollider.
        r.rbun = Prefab("RoundBun", prefabs, "rBurger", true);
        r.lbun = Prefab("LongBun", prefabs, "lBurger", true);
        r.rKabab = Prefab("RoundPatty", prefabs, "fryR", true);
        r.lKabab = Prefab("LongPatty", prefabs, "fryL", true);
        r.salad = Prefab("Salad", prefabs, "Untagged", false);
        r.Tomato = Prefab("Tomato", prefabs, "Untagged", false);
        r.chees = Prefab("Cheese", prefabs, "Untagged", false);
        r.saladl = Prefab("SaladLong", prefabs, "Untagged", false);
        r.Tomatol = Prefab("TomatoLong", prefabs, "Untagged", false);
        r.Ketchupl = Prefab("Ketchup", prefabs, "Untagged", false);
        r.fries = Prefab("Fries1", prefabs, "friesReady", true);
        r.fries2 = Prefab("Fries2", prefabs, "friesReady", true);
        r.fries3 = Prefab("Fries3", prefabs, "friesReady", true);
        r.rFryKabab = Prefab("CookedRoundPatty", prefabs, "Untagged", false);
        r.lFryKabab = Prefab("CookedLongPatty", prefabs, "Untagged", false);
        r.rkDestroKabab = Prefab("BurntRoundPatty", prefabs, "Untagged", false);
        r.lkDestroKabab = Prefab("BurntLongPatty", prefabs, "Untagged", false);
        // Only the two burnt patties get a thingsMove, and both end at bin, (8, -6, 0).
        r.rkDestroKabab.AddComponent<thingsMove>().endValue = bin;
        r.lkDestroKabab.AddComponent<thingsMove>().endValue = bin;

        // The trays form one row at y -3, with x running from -6 to 6 in steps of 2. Each tray has
        // its own tag and a BoxCollider.
        Tray("RoundBunTray", table, "rBun", -6, -3);
        Tray("LongBunTray", table, "lBun", -4, -3);
        Tray("TomatoTray", table, "tomato", -2, -3);
        Tray("SaladTray", table, "salad", 0, -3);
        Tray("CheeseTray", table, "chees", 2, -3);
        Tray("RoundPattyTray", table, "rKabab", 4, -3);
        Tray("LongPattyTray", table, "lKabab", 6, -3);
        r.friesMachine = Tray("FriesMachine", table, "fries", -6, 5);
        r.friesMachine.transform.position = new Vector3(-6, 5, 54.2f);
        r.JuiceMacine = Tray("Juicer", table, "juice", 4, 5);
        r.Glass = Tray("Glass", table, "glass", 6, 5);
        // Unlike every other tray, the glass starts with its collider disabled.
        r.Glass.GetComponent<BoxCollider>().enabled = false;
        r.JuiceFromMachine = Make("JuiceFromMachine", table, false, 5, 5, 0);
        // The juice sits at the glass's own point, (6, 5, 0), because Make sets world, not local,
        // positions.
        r.JuceinGlass = Make("JuiceInGlass", r.Glass, false, 6, 5, 0);
        // A y scale of 0 gives the juice no height until something scales it up.
        r.JuceinGlass.transform.localScale = new Vector3(1, 0, 1);
        // The ketchup bottle is a tray whose Animator is handed to rayCastRope.
        r.KetchupAnim = Tray("KetchupBottle", table, "ketchup", 0, 5).AddComponent<Animator>();

        // Buns rest at y 2. Fillings use z -1, one unit nearer the camera than the buns. They
        // stack by height: patty 2.3, salad, cheese and ketchup 2.6, tomato 2.8.
        r.rbunt = Make("RoundBunPoint", table, true, -5, 2, 0).transform;
        r.lbunt = Make("LongBunPoint", table, true, -1, 2, 0).transform;
        r.rKababt = Make("RoundGrill", table, true, 4, 0, 0).transform;
        r.lKababt = Make("LongGrill", table, true, 6, 0, 0).transform;
        r.saladt = Make("SaladPoint", table, true, -3, 2.6f, -1).transform;
        r.Tomatot = Make("TomatoPoint", table, true, -3, 2.8f, -1).transform;
        r.cheest = Make("CheesePoint", table, true, -5, 2.6f, -1).transform;
        r.friest = Make("FriesPoint", table, true, -4, 5, 0).transform;
        r.rFryKababt = Make("RoundPattyPoint", table, true, -5, 2.3f, -1).transform;
        r.lFryKababt = Make("LongPattyPoint", table, true, -1, 2.3f, -1).transform;
        r.KetchupTransform = Make("KetchupPoint", table, true, -1, 2.6f, -1).transform;

        r.roundSmoke = Make("RoundSmoke", table, false);
        r.squareSmoke = Make("SquareSmoke", table, false);
        r.dustBinvalue = bin;
        r.rImage = Ui("RoundBar", table, false);
        r.rKababGree = Ui("RoundGreen", r.rImage.gameObject, true);
        r.rKababBrow = Ui("RoundBrown", r.rImage.gameObject, true);
        r.lImage = Ui("LongBar", table, false);
        r.lKababGree = Ui("LongGreen", r.lImage.gameObject, true);
        r.lKababBrow = Ui("LongBrown", r.lImage.gameObject, true);
        // The Image stub's fillAmount starts at 1, so without this line all four bars would start
        // full.
        r.rKababGree.fillAmount = r.rKababBrow.fillAmount = r.lKababGree.fillAmount = r.lKababBrow.fillAmount = 0;
        // Twelve placeholder materials are named Patty0 to Patty11.
        r.unfryKababsTex = new Material[12];
        for (int i = 0; i < r.unfryKababsTex.Length; i++)
        {
            r.unfryKababsTex[i] = new Material("Patty" + i);
        }
        // Both choosers are top-level objects, so switching the cooking table off does not hide
        // them.
        r.Selecttomatos = Ui("TomatoChooser", null, false);
        r.SelectSalad = Ui("SaladChooser", null, false);
        r.rayImage = rayImage;
        r.rKababSound = Make("RoundGrillSound", table).AddComponent<AudioSource>();
        r.lKababSound = Make("LongGrillSound", table).AddComponent<AudioSource>();
        r.FriesSound = Make("FriesSound", table).AddComponent<AudioSource>();
        r.JuicerSound = Make("JuicerSound", table).AddComponent<AudioSource>();
        r.ReadySound = Make("ReadySound", table).AddComponent<AudioSource>();
        r.JuiceIntoGlass = Make("JuiceIntoGlassSound", table).AddComponent<AudioSource>();

        r.cookingTable = table;
        r.KitchenInterior = kitchenInterior;
        r.PlayerCam = playerCam;
        r.cookingCam = cookingCam;
        r.Player = player;
        r.Dish = dish;
        // This field and rayImage above point at the same object.
        r.rayiMage = rayImage.gameObject;
        r.PlayerControl = playerController;
        r.BurgerDetail = burgerDetail;
        // These are the same arrays the tables and ArrowSc use. cubesParticle[t] is the ring each
        // table's menu holds as ringParticle.
        r.cubes = tables;
        r.cubesParticle = rings;
        r.playerAnim = playerAnim;
        r.fadeImage = fade;
        r.arrow = arrow;
        r.KitchenArrow = kitchenArrow;
        r.endValue = tray;
        r.DestroEndValue = bin;
        // The four tick images are top-level and start inactive.
        r.rBurgerTik = Ui("RBurgerTick", null, false);
        r.lBurgerTik = Ui("LBurgerTick", null, false);
        r.FriesTik = Ui("FriesTick", null, false);
        r.JuiceTik = Ui("JuiceTick", null, false);

        // The earlier recipe check, waiting for its buttons.
        Make("OrderMatching", null, false).AddComponent<orderMatchingSc>().Ketchupl = r.Ketchupl;
    }

    /// <summary>
    /// With no optional arguments, Make gives an active, untagged object at the origin with no
    /// parent.
    /// </summary>
    static GameObject Make(string name, GameObject parent = null, bool active = true, float x = 0, float y = 0, float z = 0, string tag = "Untagged")
    {
        var go = new GameObject(name) { tag = tag };
        go.SetActive(active);
        // The parent is set before the position, so the position below is in world space. For
        // example, JuiceInGlass at (6, 5, 0) lands at that point and is not offset by the glass.
        go.transform.parent = parent ? parent.transform : null;
        go.transform.position = new Vector3(x, y, z);
        return go;
    }

    static Image Ui(string name, GameObject parent, bool active)
    {
        // Ui returns the Image rather than the object, so callers reach the object through
        // .gameObject.
        return Make(name, parent, active).AddComponent<Image>();
    }

    static GameObject Tray(string name, GameObject table, string tag, float x, float y)
    {
        // Every tray is active, stands at z 0 on the table plane and carries a BoxCollider.
        GameObject go = Make(name, table, true, x, y, 0, tag);
        go.AddComponent<BoxCollider>();
        return go;
    }

    static GameObject Prefab(string name, GameObject root, string tag, bool collider)
    {
        // A template is placed at the origin with a Renderer.
        GameObject go = Make(name, root, true, 0, 0, 0, tag);
        go.AddComponent<Renderer>();
        if (collider)
        {
            go.AddComponent<BoxCollider>();
        }
        return go;
    }
}
