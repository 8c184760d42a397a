using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using CodeStage.AntiCheat.ObscuredTypes;
using UnityEngine.Advertisements;

public class MenuController : MonoBehaviour
{
    //******PUBLICLER******
    public static int carNumber;
    public GameObject[] cars;
    public GameObject ustPanel, mainMenu, garageMenu, solOk, sagOk, backButton,levelSelectMenu,loadingMenu,quitMenu;
    public static string modeSec;
    public Image loadingImage;
    public Material[] carMaterial;
    public Color[] colors = new Color[9];
    public Image[] colorButton =new Image[9];
    public float toplamPara;
    public Text toplamParaText;
    //Araba Acik Kapali
    public Sprite arabaAcikResim,arabaKapaliResim;
    public GameObject arabaninFiyatiImage;
    public Image arabaSecResim;
    public Text arabaAcikKapaliText, arabaninFiyatiText;
    public int[] carAcikKapali;
    public float[] arabaFiyatlari;
    //Levelllar
    public static int parkingLevel, careerLevel;
    AudioSource gameSound;
    int ses;
    int parkingAc;
    int careerAc;
    /// <summary>
    /// Both arrays are indexed from 1, so slot 0 is unused and only levels 1 to 24 fit. A saved
    /// unlock count above 24 would throw in the loops below.
    /// </summary>
    private int[] parkingYildizSayisi = new int[25];
    private int[] careerYildizSayisi = new int[25];
    public GameObject[] parkingLevellar;
    public GameObject[] careerLevellar;
    public GameObject parkingModeMenu, carierModeMenu;
    //*******************


    void Awake()
    {
        //Sesi sagliyoruz
        if (GameObject.Find("Sound") != null)
        {
            gameSound = GameObject.Find("Sound").GetComponent<AudioSource>();

        }
        //Ses durumu
        ses = ObscuredPrefs.GetInt("Ses");

        //Hangi Leveller acik?
        parkingAc =ObscuredPrefs.GetInt("ParkingAc");
        careerAc = ObscuredPrefs.GetInt("CareerAc");

        //Eger hicbir level acilmamissa?
        if (parkingAc == 0)
        {
            // GetInt returns 0 for a missing key, so with no saved progress level 1 is still
            // treated as unlocked.
            parkingAc = 1;
        }
        //ust satirdaki ile ayni mantik
        if (careerAc == 0)
        {
            careerAc = 1;
        }

        //Oyunun son acildigi parking modu Level sayisi kac                       
        for (int i = 1; i <= parkingAc; i++)
        {
            // Slots above the unlocked count stay 0, which the mode menus show as no stars.
            parkingYildizSayisi[i] = ObscuredPrefs.GetInt("ParkingYildiz" + i);
        }
        //Oyunun son acildigi kariyer modu Level sayisi kac
        for (int i = 1; i <= careerAc; i++)
        {
            careerYildizSayisi[i] = ObscuredPrefs.GetInt("CareerYildiz" + i);
        }
        //Eger ses acilmissa gelecek olan sarki sesin
        if (ses == 0)
        {
            // Assumes the "Sound" object was found above. A stored 0, which is also the value for
            // a missing key, means sound on.
            gameSound.volume = .4f;
        }
        else
        {
            gameSound.volume = 0f;
        }
    }

    // Use this for initialization
    void Start()
    {
        // Time.timeScale is global and survives scene loads, so it is reset here so the menu runs
        // at normal speed whatever the previous scene left it at.
        Time.timeScale = 1;

        ustPanel.SetActive(true);
        mainMenu.SetActive(true);
        garageMenu.SetActive(false);
        solOk.SetActive(false);
        sagOk.SetActive(false);
        levelSelectMenu.SetActive(false);
        loadingMenu.SetActive(false);
        backButton.SetActive(false);
        quitMenu.SetActive(false);

        // carNumber is static, so the car last browsed stays selected when the menu scene is
        // loaded again.
        cars[carNumber].SetActive(true);

        //1.arabanin acili hep default
        carAcikKapali[0] = 1;
        //Toplam para
        toplamPara = ObscuredPrefs.GetFloat("ToplamPara");
        // The cast drops the fraction, e.g. a balance of 1234.7 shows as "1234".
        toplamParaText.text = "" + (int)toplamPara;
        //Araba rengi
        for (int i = 0; i < colorButton.Length; i++)
        {
            // colors and colorButton must be at least as long as each other, and the colors order
            // must match the indices used in CarColor.
            colorButton[i].color = colors[i];
        }

        //Arabalarin Acik Kapali
        for (int i = 1; i < carAcikKapali.Length; i++)
        {
            // A missing key reads 0, meaning locked. Keys run "CarAcikKapali1", "CarAcikKapali2"
            // and so on, the same names the purchase writes.
            carAcikKapali[i] = ObscuredPrefs.GetInt("CarAcikKapali"+i);
        }

        

    }
    //Escape ile programdan cikmak icin -------------
    void Update()
    {
        //Eger Esc tusuna basilirsa
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            //Eger MainMenu acik degilse geri git
            if (!mainMenu.activeSelf)
            {
                // Escape goes back one step from a sub-menu. On the main menu it opens the quit
                // dialog instead.
                BackButton();
            }
            //Eger MainMenu acik ise espe basildiginda cikis menusunu ac
            else
            {
                quitMenu.SetActive(true);
            }
        }
        
        //Negativ paralari onlemek icin
        if(toplamPara<=0)
        {
            // Only the in-memory balance is clamped. The saved value is left as it is.
            toplamPara = 0;
        }

        //Parking ve Kariyer Mod menulerinceki gereksiz butonlari kapatip aciyorum. Cunku ben aktif edince eski halleri geliyordu.
        //Kodun bu bolumunu kaldirsak aktif eden butonlar menunun aktif olmasini engelliyor.
        if (parkingModeMenu.activeSelf ==false)
        {
            // Update runs every frame, so while a mode menu is closed all its pages are kept
            // active and ready for the Find calls when it opens.
            parkingLevellar[1].SetActive(true);
            parkingLevellar[2].SetActive(true);
            parkingLevellar[0].SetActive(true);
        }
        if (carierModeMenu.activeSelf==false)
        {
            careerLevellar[1].SetActive(true);
            careerLevellar[2].SetActive(true);
            careerLevellar[0].SetActive(true);
        }
    }


    //Oyuna basla denince acan fonksiyon
    public void DriveMenu()
    {
        //Eger araba secili ise Oyunu baslat
        if (carAcikKapali[carNumber] == 1)
        {
            // An owned car goes straight to level select. A locked car takes the purchase branch
            // instead.
            mainMenu.SetActive(false);
            garageMenu.SetActive(false);
            levelSelectMenu.SetActive(true);
            backButton.SetActive(true);
            sagOk.SetActive(false);
            solOk.SetActive(false);
        }
        //Eger o araba alinmamissa parani kontrol et ve eger paran arabayi almaya yetiyorsa arabayi at paran azalsin
        //Eger para yetmiyorsa hicbirsey yapma
        else if(carAcikKapali[carNumber] == 0 && arabaFiyatlari[carNumber] < toplamPara&&toplamPara>0)
        {
            
            // The purchase needs the price to be strictly below the balance, e.g. 1000 coins
            // cannot buy a 1000-coin car. The balance is reloaded from prefs before the price is
            // deducted and saved.
            toplamPara = ObscuredPrefs.GetFloat("ToplamPara");
            toplamPara -= arabaFiyatlari[carNumber];
            toplamParaText.text = "" + (int)toplamPara;
            ObscuredPrefs.SetFloat("ToplamPara", toplamPara);
            carAcikKapali[carNumber] = 1;
            ObscuredPrefs.SetInt("CarAcikKapali" + carNumber, carAcikKapali[carNumber]);
            // Buying only refreshes the button to "Drive!". A second press is needed to reach
            // level select.
            ArabaAcikKapali();
        }

    }

    
    //Leaderboard
    public void SiralamaButonlari(string level)
    {
    }

    //GarageMenu acan fonksiyon
    public void GarageMenu()
    {
        //Eger 1.araba ise soldaki oka ihtiyac yok
        if (carNumber == 0)
        {
            // The last car is assumed to be index 9 here, while SagOk uses cars.Length - 1. Both
            // need to agree if the number of cars changes.
            solOk.SetActive(false);
            sagOk.SetActive(true);
        }
        //Eger aracin sirasi sonuncu aracinsa sagdaki oka ihityac yok, cunku devam kalmadi
        else if (carNumber == 9)
        {
            solOk.SetActive(true);
            sagOk.SetActive(false);
        }
        //Digerlerinde her ikiside olmali
        else
        {
            solOk.SetActive(true);
            sagOk.SetActive(true);
        }
        //bu kodlari bergenemize sebep belli arabalar sol ve sag ikisi birden, 1.araba ise solu cikmali, 10. araba ise sag ok kalkmali.

        garageMenu.SetActive(true);
        backButton.SetActive(true);
        mainMenu.SetActive(false);
        ArabaAcikKapali();
    }
    //Ucretsiz para(Reklam izleyerek)
    public void GetFreeCoins()
    {
        //Advertisment var mi?
        if (Advertisement.IsReady())
        {
            //Varsa reklami goster
            Advertisement.Show();

            //Toplam parayi olustur
            toplamPara = ObscuredPrefs.GetFloat("ToplamPara");
            //Toplam paraya ekleme yap
            toplamPara += Random.Range(500, 1001);
            //Yaptigin rastgele eklemeyi kaydet
            ObscuredPrefs.SetFloat("ToplamPara", toplamPara);

            //Kaydedilen paralari yazdir.
            toplamParaText.text = "" + (int)toplamPara;
        }

    }

    //Mod acacak fonksiyon
    public void LevelAc(string modeAdi)
    {
        //Hangi mod acilmasi isteniyorsa onu modeSec'e ver ve bir sonraki sceneye aktar
        modeSec = modeAdi;
        //Loading Ekranini Ac diger bolumleri kapat.
        levelSelectMenu.SetActive(false);
        // Only the loading screen stays visible while the scene streams in.
        ustPanel.SetActive(false);
        backButton.SetActive(false);
        carierModeMenu.SetActive(false);
        parkingModeMenu.SetActive(false);
        loadingMenu.SetActive(true);

        //Burada mod isminden baglicak bazi modlari scenelere atiyorum.
        //Trafik modumuz ozgur scene'de calismakta.
        if (modeSec == "Career" || modeSec == "Traffic")
        {
            //Async ile scene i acip asenkron olarak cekiyoruz ki, bizim loading ekranini daha sonra kapatabilelim.
            AsyncOperation async = Application.LoadLevelAsync("Free");
            StartCoroutine(LoadingLevel(async));
        }
        //Drift sahnemizde ozgur modumuzla ayni bunun nedeni de drifti trafik ile karistirmamak.. mesela basabilen residual puanlar ve cozumleridir.
        else if(modeSec == "Drift")
        {
            AsyncOperation async = Application.LoadLevelAsync("Free");
            StartCoroutine(LoadingLevel(async));
        }
        //Son olarakta digerleri kendi isimlendirmeleriyle calisiyorlar. Hangi anahtar ismi gireriyosak onu acacak.
        else
        {
            //Async ile scene i acip asenkron olarak cekiyoruz ki, bizim loading ekranini daha sonra kapatabilelim.
            AsyncOperation async = Application.LoadLevelAsync(modeSec);
            StartCoroutine(LoadingLevel(async));
        }
    }


    //***Loading bar mantigi***
    IEnumerator LoadingLevel(AsyncOperation async)
    {
        while (async.isDone == false)
        {
            // progress runs from 0 to 1, the same range fillAmount expects. This load replaces the
            // menu scene, so this object and the coroutine end with it.
            loadingImage.fillAmount = async.progress;
            yield return null;
        }
    }
    //****************************

    //Parking modu levellarini ac
    //Kodu cok uzun yaziyor olabilirim fakat mantik basit
    //Kaydedilen Yildiz sayisina bakiyoruz ve o sayiya gore yildizlarini aciyoruz diger yildizlari aciyoruz.
    public void ParkingModeAc()
    {
        parkingModeMenu.SetActive(true);
        carierModeMenu.SetActive(false);

        //En son aciliyan scenenin sayisi kadar don diger levellari kapatiyoruz.
        for (int i = 1; i <= parkingAc; i++)
        {
            // GameObject.Find only sees active objects, so this loop must run while all three
            // level pages are active. Update re-enables them while the menu is closed, and the
            // pages are hidden only after this loop.
            GameObject.Find("PText" + i).GetComponent<Text>().enabled = true;
            GameObject.Find("Level" + i).GetComponent<Button>().enabled = true;

            GameObject.Find("YildizKilit" + i).GetComponent<Image>().enabled = false;
            // All three stars are cleared first and then re-enabled by count, so a saved count
            // other than 1, 2 or 3 shows no stars. Names join the level and star number, e.g.
            // level 12, star 3 is "P123".
            GameObject.Find("P" + i + "1").GetComponent<Image>().enabled = false;
            GameObject.Find("P" + i + "2").GetComponent<Image>().enabled = false;
            GameObject.Find("P" + i + "3").GetComponent<Image>().enabled = false;

            //Eger son kayitli bolumde yildiz sayisi 3 ise 3'unu da ac
            if (parkingYildizSayisi[i] == 3)
            {
                GameObject.Find("P" + i + "1").GetComponent<Image>().enabled = true;
                GameObject.Find("P" + i + "2").GetComponent<Image>().enabled = true;
                GameObject.Find("P" + i + "3").GetComponent<Image>().enabled = true;
            }
            //Eger son kayitli bolumde yildiz sayisi 2 ise 2'sini ac
            else if (parkingYildizSayisi[i] == 2)
            {
                GameObject.Find("P" + i + "1").GetComponent<Image>().enabled = true;
                GameObject.Find("P" + i + "2").GetComponent<Image>().enabled = true;
            }
            //Eger son kayitli bolumde yildiz sayisi 1 ise 1'ini ac
            else if (parkingYildizSayisi[i] == 1)
            {
                GameObject.Find("P" + i + "1").GetComponent<Image>().enabled = true;
            }
        }

        //En son calistigimiz bolum hangisiyse onu aktif ediyoruz digerlerini kapatyoruz.
        if(parkingLevel<9)
        {
            // Pages hold levels 1-8, 9-16 and 17-24. The page holding the last chosen level stays
            // visible. At 25 or above no branch matches and all three pages stay active.
            parkingLevellar[1].SetActive(false);
            parkingLevellar[2].SetActive(false);
        }
        else if (parkingLevel < 17 && parkingLevel >= 9)
        {
            parkingLevellar[0].SetActive(false);
            parkingLevellar[2].SetActive(false);
        }
        else if (parkingLevel < 25 && parkingLevel >= 17)
        {
            parkingLevellar[0].SetActive(false);
            parkingLevellar[1].SetActive(false);
        }
    }
    //Aktif olmayan bolumleri aktif ediyoruz.
    public void ParkingLevellarIleri()
    {
        // Pages cycle forward 0 → 1 → 2 → 0. Exactly one page is expected to be active. If none is
        // active, nothing happens.
        if (parkingLevellar[0].activeSelf == true)
        {
            parkingLevellar[0].SetActive(false);
            parkingLevellar[1].SetActive(true);
            parkingLevellar[2].SetActive(false);
        }
        else if (parkingLevellar[1].activeSelf == true)
        {
            parkingLevellar[0].SetActive(false);
            parkingLevellar[1].SetActive(false);
            parkingLevellar[2].SetActive(true);
        }
        else if (parkingLevellar[2].activeSelf == true)
        {
            parkingLevellar[0].SetActive(true);
            parkingLevellar[1].SetActive(false);
            parkingLevellar[2].SetActive(false);
        }
    }
    //Geri gitmek istersek aktif olmayan bolumleri aktif ediyoruz.
    public void ParkingLevellarGeri()
    {
        // Same cycle in reverse: 0 → 2 → 1 → 0.
        if (parkingLevellar[0].activeSelf == true)
        {
            parkingLevellar[0].SetActive(false);
            parkingLevellar[1].SetActive(false);
            parkingLevellar[2].SetActive(true);
        }
        else if (parkingLevellar[1].activeSelf == true)
        {
            parkingLevellar[0].SetActive(true);
            parkingLevellar[1].SetActive(false);
            parkingLevellar[2].SetActive(false);
        }
        else if (parkingLevellar[2].activeSelf == true)
        {
            parkingLevellar[0].SetActive(false);
            parkingLevellar[1].SetActive(true);
            parkingLevellar[2].SetActive(false);
        }
    }
    //Yukarida yaptigim kodun aynisini
    //****Alt tarafi Kariyer modu tamamen ayni**** 
    //Yani son islenen mod neyse onu buyutme ve digerlerini kilitleme kodu

    public void CareerModeAc()
    {
        parkingModeMenu.SetActive(false);
        carierModeMenu.SetActive(true);

        // Same steps as the parking version: Find needs the career pages active, and the stars are
        // cleared before being re-enabled by count.
        for (int i = 1; i <= careerAc; i++)
        {
            GameObject.Find("CText" + i).GetComponent<Text>().enabled = true;
            GameObject.Find("CareerLevel" + i).GetComponent<Button>().enabled = true;

            GameObject.Find("CareerKilit" + i).GetComponent<Image>().enabled = false;
            GameObject.Find("C" + i + "1").GetComponent<Image>().enabled = false;
            GameObject.Find("C" + i + "2").GetComponent<Image>().enabled = false;
            GameObject.Find("C" + i + "3").GetComponent<Image>().enabled = false;

            if (careerYildizSayisi[i] == 3)
            {
                GameObject.Find("C" + i + "1").GetComponent<Image>().enabled = true;
                GameObject.Find("C" + i + "2").GetComponent<Image>().enabled = true;
                GameObject.Find("C" + i + "3").GetComponent<Image>().enabled = true;
            }
            else if (careerYildizSayisi[i] == 2)
            {
                GameObject.Find("C" + i + "1").GetComponent<Image>().enabled = true;
                GameObject.Find("C" + i + "2").GetComponent<Image>().enabled = true;
            }
            else if (careerYildizSayisi[i] == 1)
            {
                GameObject.Find("C" + i + "1").GetComponent<Image>().enabled = true;
            }
        }

        // Same page ranges as parking: 1-8, 9-16 and 17-24.
        if (careerLevel < 9)
        {
            careerLevellar[1].SetActive(false);
            careerLevellar[2].SetActive(false);
        }
        else if (careerLevel < 17 && careerLevel >= 9)
        {
            careerLevellar[0].SetActive(false);
            careerLevellar[2].SetActive(false);
        }
        else if (careerLevel < 25 && careerLevel >= 17)
        {
            careerLevellar[0].SetActive(false);
            careerLevellar[1].SetActive(false);
        }
    }
    public void CareerLevellarIleri()
    {
        if (careerLevellar[0].activeSelf == true)
        {
            careerLevellar[0].SetActive(false);
            careerLevellar[1].SetActive(true);
            careerLevellar[2].SetActive(false);
        }
        else if (careerLevellar[1].activeSelf == true)
        {
            careerLevellar[0].SetActive(false);
            careerLevellar[1].SetActive(false);
            careerLevellar[2].SetActive(true);
        }
        else if (careerLevellar[2].activeSelf == true)
        {
            careerLevellar[0].SetActive(true);
            careerLevellar[1].SetActive(false);
            careerLevellar[2].SetActive(false);
        }
    }
    public void CareerLevellarGeri()
    {
        if (careerLevellar[0].activeSelf == true)
        {
            careerLevellar[0].SetActive(false);
            careerLevellar[1].SetActive(false);
            careerLevellar[2].SetActive(true);
        }
        else if (careerLevellar[1].activeSelf == true)
        {
            careerLevellar[0].SetActive(true);
            careerLevellar[1].SetActive(false);
            careerLevellar[2].SetActive(false);
        }
        else if (careerLevellar[2].activeSelf == true)
        {
            careerLevellar[0].SetActive(false);
            careerLevellar[1].SetActive(true);
            careerLevellar[2].SetActive(false);
        }
    }
    //***********************************************************

    //Burada bir next oyuna basinca hangi level acilmali diye onun atamasini yapiyoruz
    public void ParkingGit(int parkingLevelSayisi)
    {
        // Set by each level button before LevelAc runs. It is static so the value outlives the
        // menu scene.
        parkingLevel = parkingLevelSayisi;
    }
    public void KariyerGit(int kariyerLevelSayisi)
    {
        careerLevel = kariyerLevelSayisi;
    }

    //Menulerde geri donusler 
    public void BackButton()
    {
        //Eger Sadece bu menu acik ise Garage menuyu ac diger menuleri kapa
        if (levelSelectMenu.activeSelf == true)
        {
            levelSelectMenu.SetActive(false);
            garageMenu.SetActive(true);
            carierModeMenu.SetActive(false);
            parkingModeMenu.SetActive(false);
            
        }
        //Eger sadece bu menu acik ise main menuyu ac ( Yukaridaki ok basilinca main_menunun acilmasiyla aynimantik)
        else if (garageMenu.activeSelf == true)
        {
            garageMenu.SetActive(false);
            mainMenu.SetActive(true);
            backButton.SetActive(false);
            solOk.SetActive(false);
            sagOk.SetActive(false);
        }
        //Quitten geri donus
        if (quitMenu.activeSelf == true)
        {
            // The quit dialog is closed and the main menu shown again.
            quitMenu.SetActive(false);
            mainMenu.SetActive(true);
            backButton.SetActive(false);
        }
        
    }
    //Arabalarin hepsini elde bulundurmaktansa sadece aktif olan arabayi gosteriyoruz
    public void SagOk()
    {
        //Bu fonksiyonlarda hangi arabanin acik olmasini karar verme
        carNumber++;
        //Eger araba Aktif arabalarin son arabasi ise ok sagda kalici oluyor devami kalmadi
        if(carNumber==cars.Length - 1)
        {
            // carNumber is not bounds-checked here. Hiding the arrow on the last car is what keeps
            // it below cars.Length.
            sagOk.SetActive(false);
        }
        //Eger araba aktif arabalarin son arabasi degilse sag ok her zaman calisiyor
        else if(carNumber<cars.Length - 1)
        {
            sagOk.SetActive(true);
        }
        solOk.SetActive(true);

        CarShow();
    }
    public void SolOk()
    {
        //Bu fonksiyonlarda hangi arabanin acik olmasini karar verme
        carNumber--;
        //Eger araba Aktif arabalarin ilk arabasi ise ok solda kalici oluyor devami kalmadi
        if (carNumber == 0)
        {
            // Hiding the arrow at car 0 is what keeps carNumber from going negative.
            solOk.SetActive(false);
        }
        //Eger araba aktif arabalarin ilk arabasi degilse sol ok her zaman calisiyor
        else
        {
            solOk.SetActive(true);
        }
        sagOk.SetActive(true);

        CarShow();
    }
    //Sag ve sol ok'a basildiginda calistirdigimiz kod. Soldan icerdeki degerimizi azaltiyoruz sagdasa arttiriyoruz. Buda arabayi aktif ediyor.
    void CarShow()
    { //Burada sol ve sag ok friglarini calistiriyor ve istedigimiz arabanin aktif olmasini sagliyor.
        // Only the neighbours on either side are hidden, so exactly one car stays visible only
        // while moves are one step at a time.
        cars[carNumber].SetActive(true);
        if (carNumber < cars.Length - 1)
        {
            cars[carNumber + 1].SetActive(false);

        }
        if (carNumber != 0)
        {
            cars[carNumber - 1].SetActive(false);
        }
        ArabaAcikKapali();
    }
    void ArabaAcikKapali()
    {
        //Eger arabayi setup yapmissak ve bu arabada acildigini da biliyorsak
        if(carAcikKapali[carNumber]==1)
        {
            arabaSecResim.sprite = arabaAcikResim;
            arabaAcikKapaliText.text = "Drive!";
            arabaAcikKapaliText.color = Color.black;

            // The price panel is shown only for locked cars.
            arabaninFiyatiImage.SetActive(false);
        }
        //Eger arabayi setup yapmissak ve bu arabada acili olmadigini biliyorsak
        else if(carAcikKapali[carNumber]==0)
        {
            
            arabaSecResim.sprite = arabaKapaliResim;
            arabaAcikKapaliText.text = "Buy!";
            arabaAcikKapaliText.color = Color.red;

            arabaninFiyatiImage.SetActive(true);
            // The price uses the float's default formatting, e.g. 2500 shows as "2500".
            arabaninFiyatiText.text = "" + arabaFiyatlari[carNumber];
        }
        //Hangi durumda olursa olsun istedigimiz butonun altindaki yazmanin turunu ve rengini degistiriyoruz. Ve yukarida o Secilmis arabayi gosteren Imaeymizi Acik kapali diye setup yapiyoruz.
    }


    //Arabalarinizin garagedeki renkleri

    //Garageye her aracin rengini girip, arti eksi degerleri garage aktif iken yaparsak butona basinca rengie de degistirmis olur.
    public void CarColor(string carColor)
    {
        if (carColor == "Kirmizi")
        {
            // The material is changed directly, so every renderer sharing it changes too.
            // "_BaseColor" must exist on its shader for the change to show. Unknown colour names
            // do nothing.
            carMaterial[carNumber].SetColor("_BaseColor", colors[0]);
        }
        else if (carColor == "Turkuaz")
        {
            carMaterial[carNumber].SetColor("_BaseColor", colors[1]);
        }
        else if (carColor == "Sari")
        {
            carMaterial[carNumber].SetColor("_BaseColor", colors[2]);
        }
        else if (carColor == "Mavi")
        {
            carMaterial[carNumber].SetColor("_BaseColor", colors[3]);
        }
        else if (carColor == "Beyaz")
        {
            carMaterial[carNumber].SetColor("_BaseColor", colors[4]);
        }
        else if (carColor == "Yesil")
        {
            carMaterial[carNumber].SetColor("_BaseColor", colors[5]);
        }
        else if (carColor == "Penbe")
        {
            carMaterial[carNumber].SetColor("_BaseColor", colors[6]);
        }
        else if (carColor == "Siyah")
        {
            carMaterial[carNumber].SetColor("_BaseColor", colors[7]);
        }
        else if (carColor == "Kahverengi")
        {
            carMaterial[carNumber].SetColor("_BaseColor", colors[8]);
        }

        

    }
    //************************************

    public void QuitGame()
    {
        // This has no effect when running inside the editor.
        Application.Quit();
    }
    public void RateUs()
    {
        // The market: scheme opens the store app and depends on the platform handling it.
        Application.OpenURL("market://details?id=com.exampledev.CityTrafficCarSimulator");
    }
    
    public void MoreGames()
    {
        Application.OpenURL("market://details?id=com.exampledev.CityTrafficCarSimulator");
    }
    public void RemoveAds()
    {
    }
    //********************************
}
