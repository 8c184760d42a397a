/*
 * Runs the menu through the example host as xUnit tests. Each test saves starting values with
 * ObscuredPrefs, builds the scene with Program.Load, sends clicks and Escape with Program.Play,
 * and then checks what GameObject.Find can see, component states and the saved prefs. Prefs must
 * be written before Load, because Start reads them while the scene is built. Parallel runs are
 * turned off because the engine lists, the prefs path, the controller's static numbers and the
 * console are all shared process-wide.
 */
using System;
using System.IO;
using System.Text.RegularExpressions;
using CodeStage.AntiCheat.ObscuredTypes;
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// One test a menu task, through the example's scene, start and frames.
public class MenuTests
{
    /// <summary>
    /// Null until Load has built a scene.
    /// </summary>
    MenuController menu;

    /// <summary>
    /// xUnit creates a new instance for each test, so this runs before every test.
    /// </summary>
    public MenuTests()
    {
        // GetTempFileName creates a new empty file, so each test starts with no saved values.
        Environment.SetEnvironmentVariable("PREFS_FILE", Path.GetTempFileName());
        // These statics outlive scene builds, so they are reset to stop one test's browsed car or
        // level from reaching the next.
        MenuController.carNumber = 0;
        MenuController.parkingLevel = 0;
        MenuController.careerLevel = 0;
    }

    void Load()
    {
        Program.Load();
        menu = MenuScene.menu;
    }

    static bool Shown(string name)
    {
        // Find sees only objects that are active along with all their parents, so this reports
        // what is actually on screen.
        return GameObject.Find(name) != null;
    }

    static T Get<T>(string name) where T : Component
    {
        // Searches every object whatever its active state, so hidden objects can be inspected. A
        // name with no match throws.
        return Engine.objects.Find(gameObject => gameObject.name == name).GetComponent<T>();
    }

    // "110" for a level with its first two stars on.
    static string Stars(string star, int level)
    {
        // Convert.ToInt32 turns each enabled flag into 1 or 0. Level 9 with star prefix P reads
        // P91, P92 and P93.
        return "" + Convert.ToInt32(Get<Image>(star + level + 1).enabled) + Convert.ToInt32(Get<Image>(star + level + 2).enabled) + Convert.ToInt32(Get<Image>(star + level + 3).enabled);
    }

    [Fact]
    public void OpeningTheMenuShowsTheSavedStateAndOnlyTheMainMenu()
    {
        ObscuredPrefs.SetFloat("ToplamPara", 1234.7f);
        ObscuredPrefs.SetInt("CarAcikKapali2", 1);
        MenuController.carNumber = 3;
        Load();
        Assert.True(Shown("mainMenu") && Shown("ustPanel") && Shown("Car3"));
        Assert.False(Shown("garageMenu") || Shown("levelSelectMenu") || Shown("loadingMenu") || Shown("quitMenu") || Shown("backButton") || Shown("Car0"));
        // A saved 1234.7 is shown as 1234, so the balance is cut off, not rounded.
        Assert.Equal("1234", menu.toplamParaText.text);
        // With no Ses value saved the volume is 0.4. Saving Ses as 1 below mutes it to 0.
        Assert.Equal(.4f, Get<AudioSource>("Sound").volume);
        Assert.Equal(menu.colors, Array.ConvertAll(menu.colorButton, button => button.color));
        // Car 0 is owned anyway, and car 2 is owned through its saved value.
        Assert.Equal(new[] { 1, 0, 1, 0, 0, 0, 0, 0, 0, 0 }, menu.carAcikKapali);

        ObscuredPrefs.SetInt("Ses", 1);
        Load();
        Assert.Equal(0f, Get<AudioSource>("Sound").volume);
    }

    [Fact]
    public void BrowsingTheGarageShowsOneCarAndHidesTheArrowAtEachEnd()
    {
        Load();
        Program.Play("MenuController GarageMenu");
        Assert.True(Shown("garageMenu") && Shown("sagOk") && !Shown("solOk") && !Shown("mainMenu"));
        Assert.Equal("Drive!", menu.arabaAcikKapaliText.text);
        Assert.Equal(Color.black, menu.arabaAcikKapaliText.color);

        Program.Play("MenuController SagOk");
        Assert.Equal("Buy!", menu.arabaAcikKapaliText.text);
        Assert.Equal(Color.red, menu.arabaAcikKapaliText.color);
        Assert.Equal("1000", menu.arabaninFiyatiText.text);
        // Starting on car 1, eight more SagOk clicks reach car 9, the last one.
        for (int i = 2; i <= 9; i++)
        {
            Program.Play("MenuController SagOk");
        }
        Assert.True(Shown("Car9") && Shown("solOk") && !Shown("sagOk"));
        Assert.Single(menu.cars, car => car.activeSelf);

        Program.Play("MenuController BackButton");
        // Reopening the garage on car 9 shows the same arrows again, so the arrows follow the
        // current car each time the garage opens.
        Program.Play("MenuController GarageMenu");
        Assert.True(Shown("solOk") && !Shown("sagOk"));
        Program.Play("MenuController SolOk");
        Assert.True(Shown("Car8") && !Shown("Car9") && Shown("sagOk"));
    }

    [Fact]
    public void ACarIsBoughtOnlyWithAPriceStrictlyBelowTheBalance()
    {
        // Car 1 costs 1000, so a balance equal to the price does not buy it. The balance of 1500
        // below does, leaving 500.
        ObscuredPrefs.SetFloat("ToplamPara", 1000);
        MenuController.carNumber = 1;
        Load();
        Program.Play("MenuController GarageMenu");
        Program.Play("MenuController DriveMenu");
        Assert.Equal("1000", menu.toplamParaText.text);
        Assert.Equal("Buy!", menu.arabaAcikKapaliText.text);

        ObscuredPrefs.SetFloat("ToplamPara", 1500);
        Load();
        Program.Play("MenuController GarageMenu");
        Program.Play("MenuController DriveMenu");
        Assert.Equal("500", menu.toplamParaText.text);
        Assert.Equal(500f, ObscuredPrefs.GetFloat("ToplamPara"));
        Assert.Equal(1, ObscuredPrefs.GetInt("CarAcikKapali1"));
        Assert.Equal("Drive!", menu.arabaAcikKapaliText.text);
        Assert.True(Shown("garageMenu"));
    }

    [Fact]
    public void DrivingAnOwnedCarOpensLevelSelect()
    {
        Load();
        Program.Play("MenuController GarageMenu");
        Program.Play("MenuController DriveMenu");
        Assert.True(Shown("levelSelectMenu") && Shown("backButton"));
        Assert.False(Shown("mainMenu") || Shown("garageMenu") || Shown("solOk") || Shown("sagOk"));
    }

    [Fact]
    public void EachColourNamePaintsTheCarAndAnUnknownNameNothing()
    {
        MenuController.carNumber = 2;
        Load();
        for (int i = 0; i < 9; i++)
        {
            // The scene names each colour button by the colour it takes.
            Program.Play("MenuController CarColor " + menu.colorButton[i].gameObject.name);
            Assert.Equal(menu.colors[i], menu.carMaterial[2].GetColor("_BaseColor"));
        }
        // An unknown colour name changes nothing, so the last colour set, colors[8], stays.
        Program.Play("MenuController CarColor Mor");
        Assert.Equal(menu.colors[8], menu.carMaterial[2].GetColor("_BaseColor"));
    }

    [Fact]
    public void WatchingAnAdAddsFiveHundredToAThousandCoins()
    {
        ObscuredPrefs.SetFloat("ToplamPara", 100);
        Load();
        int shown = Advertisement.shown;
        Program.Play("MenuController GetFreeCoins");
        float balance = ObscuredPrefs.GetFloat("ToplamPara");
        // A start of 100 plus a reward of 500 to 1000 falls between 600 and 1100.
        Assert.InRange(balance, 600, 1100);
        Assert.Equal("" + (int)balance, menu.toplamParaText.text);
        Assert.Equal(shown + 1, Advertisement.shown);
    }

    [Theory]
    [InlineData("Parking", "P", "PText", "Level", "YildizKilit")]
    [InlineData("Career", "C", "CText", "CareerLevel", "CareerKilit")]
    public void ModeMenusUnlockLevelsWithStarsOnTheLastChosenPage(string mode, string star, string text, string button, string kilit)
    {
        // An Ac value of 10 unlocks levels 1 to 10, so level 11 stays locked. The Yildiz values 3,
        // 2 and 1 light 111, 110 and 100, and level 2, with nothing saved, shows 000.
        ObscuredPrefs.SetInt(mode + "Ac", 10);
        ObscuredPrefs.SetInt(mode + "Yildiz1", 3);
        ObscuredPrefs.SetInt(mode + "Yildiz9", 2);
        ObscuredPrefs.SetInt(mode + "Yildiz10", 1);
        // Level 10 lies on page (10 - 1) / 8 = 1, so the middle page opens first.
        MenuController.parkingLevel = MenuController.careerLevel = 10;
        Load();
        GameObject[] pages = mode == "Parking" ? menu.parkingLevellar : menu.careerLevellar;
        Func<string> page = () => "" + Convert.ToInt32(pages[0].activeSelf) + Convert.ToInt32(pages[1].activeSelf) + Convert.ToInt32(pages[2].activeSelf);
        Program.Play("MenuController DriveMenu");
        Program.Play("MenuController " + mode + "ModeAc");
        Assert.True(Get<Text>(text + 10).enabled && Get<Button>(button + 10).enabled && !Get<Image>(kilit + 10).enabled);
        Assert.False(Get<Text>(text + 11).enabled || Get<Button>(button + 11).enabled || !Get<Image>(kilit + 11).enabled);
        Assert.Equal(new[] { "111", "000", "110", "100", "000" }, new[] { Stars(star, 1), Stars(star, 2), Stars(star, 9), Stars(star, 10), Stars(star, 11) });
        Assert.Equal("010", page());

        // Moving forward goes from page 1 to 2 and then wraps to 0. Moving back retraces 2 and
        // then 1.
        Program.Play("MenuController " + mode + "LevellarIleri");
        Assert.Equal("001", page());
        Program.Play("MenuController " + mode + "LevellarIleri");
        Assert.Equal("100", page());
        Program.Play("MenuController " + mode + "LevellarGeri");
        Assert.Equal("001", page());
        Program.Play("MenuController " + mode + "LevellarGeri");
        Assert.Equal("010", page());
    }

    [Theory]
    [InlineData("Career", "Free")]
    [InlineData("Drift", "Free")]
    [InlineData("Parking", "Parking")]
    public void ChoosingALevelLoadsItsSceneBehindTheLoadingBar(string mode, string scene)
    {
        Load();
        Program.Play("MenuController DriveMenu");
        Program.Play("MenuController ParkingModeAc");
        Program.Play("MenuController ParkingGit 3");
        Program.Play("MenuController KariyerGit 5");
        Assert.Equal(3, MenuController.parkingLevel);
        Assert.Equal(5, MenuController.careerLevel);

        // Play returns false once the scene has loaded. Each frame steps coroutines before it adds
        // 0.25 to the load. On the fourth frame the bar still reads 0.75 before progress reaches 1
        // and the scene loads, which ends the frame loop.
        Assert.False(Program.Play("MenuController LevelAc " + mode));
        Assert.Equal(scene, Application.loadedLevelName);
        Assert.True(Shown("loadingMenu"));
        Assert.False(Shown("levelSelectMenu") || Shown("ustPanel") || Shown("backButton") || Shown("mainMenu"));
        // The bar took each frame's progress until the load was done.
        Assert.Equal(.75f, menu.loadingImage.fillAmount);
    }

    [Fact]
    public void BackAndEscapeGoBackOneStepAndOpenTheQuitDialogOnTheMainMenu()
    {
        Load();
        Program.Play("MenuController GarageMenu");
        Program.Play("MenuController DriveMenu");
        // Escape in level select returns one step, to the garage.
        Program.Play("Escape");
        Assert.True(Shown("garageMenu") && Shown("backButton"));
        Assert.False(Shown("levelSelectMenu") || Shown("mainMenu"));

        Program.Play("MenuController BackButton");
        Assert.True(Shown("mainMenu") && !Shown("garageMenu") && !Shown("backButton"));
        // Escape on the main menu opens the quit dialog over it, and BackButton then closes the
        // dialog.
        Program.Play("Escape");
        Assert.True(Shown("quitMenu") && Shown("mainMenu"));
        Program.Play("MenuController BackButton");
        Assert.False(Shown("quitMenu"));
    }

    [Fact]
    public void QuitRateAndMoreGamesAskTheEngine()
    {
        StringWriter output = new StringWriter();
        // The host's printed lines are captured so the opened URLs can be counted.
        Console.SetOut(output);
        Load();
        Assert.True(Program.Play("MenuController RateUs"));
        Assert.True(Program.Play("MenuController MoreGames"));
        // Quitting ends the session, so Play returns false.
        Assert.False(Program.Play("MenuController QuitGame"));
        Assert.Equal(2, Regex.Matches(output.ToString(), "Opened URL: market://details").Count);
        Assert.True(Application.quitRequested);
    }

    [Fact]
    public void TheRatingPromptShowsEveryFifteenthStartUntilAnswered()
    {
        for (int start = 1; start <= 15; start++)
        {
            Load();
            // The prompt shows only on the fifteenth start.
            Assert.Equal(start == 15, Shown("ratingMenu"));
        }
        // The counter is back at 0 once the prompt has shown, and the sixteenth start raises it to
        // 1.
        Assert.Equal(0, ObscuredPrefs.GetInt("RatingSay"));
        Load();
        Assert.Equal(1, ObscuredPrefs.GetInt("RatingSay"));

        // With RatingMenu saved as 1 the counter no longer moves.
        ObscuredPrefs.SetInt("RatingMenu", 1);
        Load();
        Assert.Equal(1, ObscuredPrefs.GetInt("RatingSay"));
    }

    [Fact]
    public void AnsweringThePromptHidesItAndRatingPaysTenThousandCoins()
    {
        // A saved count of 14 makes this start the fifteenth, so the prompt shows.
        ObscuredPrefs.SetInt("RatingSay", 14);
        ObscuredPrefs.SetFloat("ToplamPara", 5);
        Load();
        Assert.True(Shown("ratingMenu"));
        Program.Play("RatingMenu AfterRating");
        Assert.False(Shown("ratingMenu"));
        // AfterRating only hides the prompt and leaves RatingMenu at 0, so the prompt can come
        // back.
        Assert.Equal(0, ObscuredPrefs.GetInt("RatingMenu"));

        Program.Play("RatingMenu RateUs");
        // The balance becomes 5 + 10000 = 10005.
        Assert.Equal("10005", menu.toplamParaText.text);
        Assert.Equal(10005f, ObscuredPrefs.GetFloat("ToplamPara"));
        Assert.Equal(1, ObscuredPrefs.GetInt("RatingMenu"));
        // The menu buys with the coins that rating paid.
        Program.Play("MenuController GarageMenu");
        Program.Play("MenuController SagOk");
        Program.Play("MenuController DriveMenu");
        // Car 1 costs 1000, and 10005 - 1000 = 9005.
        Assert.Equal("9005", menu.toplamParaText.text);

        ObscuredPrefs.SetInt("RatingMenu", 0);
        // NeverRate saves RatingMenu as 1 even after it was reset to 0.
        Program.Play("RatingMenu NeverRate");
        Assert.Equal(1, ObscuredPrefs.GetInt("RatingMenu"));
    }
}
