/*
 * Shows a rating menu on every fifteenth Start while the saved "RatingMenu" flag is 0. RateUs adds
 * 10000 to the saved total and pushes it to the MenuController's value and text. RateUs and
 * NeverRate set the flag to 1, which stops the counting.
 */
using CodeStage.AntiCheat.ObscuredTypes;
using UnityEngine;
 using UnityEngine.UI;

 public class RatingMenu : MonoBehaviour
 {
    public GameObject ratingMenu;
    int ratingSay, ratingAcikKapali;
 
    void Start()
    {
        ratingAcikKapali= ObscuredPrefs.GetInt("RatingMenu");
        ratingSay = ObscuredPrefs.GetInt("RatingSay");
        ratingMenu.SetActive(false);
        if (ratingAcikKapali == 0)
        {
            ratingSay++;
            // For example, a saved 14 becomes 15, so the menu opens and 0 is stored, and the
            // prompt repeats after another fifteen starts.
            if (ratingSay == 15)
            {
                ratingMenu.SetActive(true);
                ratingSay = 0;
            }
            ObscuredPrefs.SetInt("RatingSay", ratingSay);
        }
    }

    public void RateUs()
    {
        float paraTopla = ObscuredPrefs.GetFloat("ToplamPara") + 10000;
        ObscuredPrefs.SetInt("RatingMenu", 1);
        ObscuredPrefs.SetFloat("ToplamPara",paraTopla);
        ratingMenu.SetActive(false);
        GameObject.Find("MenuController").GetComponent<MenuController>().toplamPara = paraTopla;
        GameObject.Find("MenuController").GetComponent<MenuController>().toplamParaText.text = "" + (int)paraTopla;
    }

    public void NeverRate()
    {
        ObscuredPrefs.SetInt("RatingMenu", 1);
        ratingMenu.SetActive(false);
    }

    public void AfterRating()
    {
        // Setting the flag back to 0 makes later Starts resume counting.
        ObscuredPrefs.SetInt("RatingMenu", 0);
        ratingMenu.SetActive(false);
    }
 }
