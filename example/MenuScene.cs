// The menu scene, built in code in the plainest form that the scripts' fields and Find calls need.
// Art is a blank placeholder: a sprite with a name.
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Builds the whole menu scene as plain game objects, each named for a Find call or a
/// MenuController field. Every field is filled here, before Engine.StartScene runs Awake and Start,
/// so the scripts never see an empty field.
/// </summary>
public static class MenuScene
{
    /// <summary>
    /// Set on each Build. The host reads it to print car paint, and the tests read it after Load.
    /// </summary>
    public static MenuController menu;

    public static void Build()
    {
        // Clears the object list first. GameObject.Find returns the first active match in list
        // order, so objects left from an earlier build would be found ahead of the new ones.
        Engine.NewScene();
        // The tests read this source's volume by the name Sound.
        new GameObject("Sound").AddComponent<AudioSource>();

        // AddComponent only creates the controller. Its Awake and Start run later, from
        // Engine.StartScene.
        menu = new GameObject("MenuController").AddComponent<MenuController>();
        // The array index is the car number. Every car starts hidden, so only the one the
        // controller shows is seen.
        menu.cars = new GameObject[10];
        menu.carMaterial = new Material[10];
        for (int i = 0; i < 10; i++)
        {
            // Start shows the car last browsed.
            menu.cars[i] = new GameObject("Car" + i);
            menu.cars[i].SetActive(false);
            // A new material has no colours set, so the host prints no paint for a car until
            // CarColor sets one.
            menu.carMaterial[i] = new Material();
        }
        // Car prices of the example's own choosing; car 0 is always owned.
        menu.arabaFiyatlari = new float[] { 0, 1000, 2500, 5000, 7500, 10000, 15000, 20000, 30000, 50000 };
        menu.carAcikKapali = new int[10];
        // A sprite here is only a name, which the host prints after "image".
        menu.arabaAcikResim = new Sprite { name = "arabaAcikResim" };
        menu.arabaKapaliResim = new Sprite { name = "arabaKapaliResim" };

        menu.ustPanel = new GameObject("ustPanel");
        menu.toplamParaText = Add<Text>("toplamParaText", menu.ustPanel);
        menu.mainMenu = new GameObject("mainMenu");
        menu.garageMenu = new GameObject("garageMenu");
        menu.arabaSecResim = Add<Image>("arabaSecResim", menu.garageMenu);
        // The text is a child of the picture, which is a child of garageMenu, so it is hidden and
        // not found while garageMenu is hidden.
        menu.arabaAcikKapaliText = Add<Text>("arabaAcikKapaliText", menu.arabaSecResim.gameObject);
        menu.arabaninFiyatiImage = new GameObject("arabaninFiyatiImage", menu.garageMenu);
        menu.arabaninFiyatiText = Add<Text>("arabaninFiyatiText", menu.arabaninFiyatiImage);
        // The buttons are named by the colours that CarColor takes, in the same order.
        string[] colorNames = { "Kirmizi", "Turkuaz", "Sari", "Mavi", "Beyaz", "Yesil", "Penbe", "Siyah", "Kahverengi" };
        // Index i here matches colorNames[i] and the button built from it. The colour test relies
        // on this to expect colors[i] for button i.
        menu.colors = new Color[] { new Color(1, 0, 0), new Color(0, .8f, .8f), new Color(1, 1, 0), new Color(0, 0, 1), new Color(1, 1, 1), new Color(0, 1, 0), new Color(1, .5f, .7f), new Color(0, 0, 0), new Color(.5f, .25f, 0) };
        for (int i = 0; i < 9; i++)
        {
            // Each button is a named Image under garageMenu. The host prints its colour, and the
            // tests compare these colours with colors.
            menu.colorButton[i] = Add<Image>(colorNames[i], menu.garageMenu);
        }
        // The arrows and the back button carry no components; the controller only shows and hides
        // them.
        menu.solOk = new GameObject("solOk");
        menu.sagOk = new GameObject("sagOk");
        menu.backButton = new GameObject("backButton");

        menu.levelSelectMenu = new GameObject("levelSelectMenu");
        // Both mode menus sit under levelSelectMenu, so hiding that menu hides them as well. They
        // start hidden until a mode is chosen.
        menu.parkingModeMenu = new GameObject("parkingModeMenu", menu.levelSelectMenu);
        menu.carierModeMenu = new GameObject("carierModeMenu", menu.levelSelectMenu);
        menu.parkingModeMenu.SetActive(false);
        menu.carierModeMenu.SetActive(false);
        // The name prefixes passed here are the ones the tests use to find texts, buttons, locks
        // and stars. Parking and career differ only in these names.
        menu.parkingLevellar = Levels(menu.parkingModeMenu, "parkingLevellar", "PText", "Level", "YildizKilit", "P");
        menu.careerLevellar = Levels(menu.carierModeMenu, "careerLevellar", "CText", "CareerLevel", "CareerKilit", "C");

        menu.loadingMenu = new GameObject("loadingMenu");
        menu.loadingImage = Add<Image>("loadingImage", menu.loadingMenu);
        // Image defaults to a full fill of 1, so the loading bar is set to start empty.
        menu.loadingImage.fillAmount = 0;
        menu.quitMenu = new GameObject("quitMenu");

        RatingMenu rating = new GameObject("RatingMenu").AddComponent<RatingMenu>();
        // The prompt is a child of the RatingMenu object, so it is seen only while that parent is
        // active.
        rating.ratingMenu = new GameObject("ratingMenu", rating.gameObject);
    }

    // Three pages of eight levels, each starting locked: text and button off, lock on, stars off.
    static GameObject[] Levels(GameObject modeMenu, string pageName, string textName, string buttonName, string kilitName, string starName)
    {
        // Three pages, named with the page index appended, for example parkingLevellar0 to
        // parkingLevellar2.
        GameObject[] pages = new GameObject[3];
        for (int page = 0; page < 3; page++)
        {
            pages[page] = new GameObject(pageName + page, modeMenu);
        }
        // Levels run from 1 to 24, and (i - 1) / 8 picks the page. Level 8 gives 7 / 8 = 0, level
        // 9 gives 1 and level 24 gives 2.
        for (int i = 1; i <= 24; i++)
        {
            GameObject page = pages[(i - 1) / 8];
            Text text = Add<Text>(textName + i, page);
            text.text = "" + i;
            text.enabled = false;
            Add<Button>(buttonName + i, page).enabled = false;
            // The lock image keeps the default enabled = true, so every level starts locked.
            Add<Image>(kilitName + i, page);
            for (int star = 1; star <= 3; star++)
            {
                // A star's name joins the prefix, the level and the star number. Level 9, star 1
                // gives "P91". Stars run only from 1 to 3, so no two levels share a name.
                Add<Image>(starName + i + star, page).enabled = false;
            }
        }
        return pages;
    }

    /// <summary>
    /// Makes a named child of parent and adds one component of type T to it, returning that
    /// component.
    /// </summary>
    static T Add<T>(string name, GameObject parent) where T : Component, new()
    {
        return new GameObject(name, parent).AddComponent<T>();
    }
}
