/*
 * Ends a level when the player enters this object's trigger. It reads the level number from the
 * active scene's name, unlocks the next level in PlayerPrefs, pauses time, shows the completion
 * panel, hides every object tagged "button", adds coins and may show one full-screen ad. Start
 * must run before the trigger fires, because it caches the scene name, the button list and the
 * saved coin total that OnTriggerEnter uses.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using Heyzap;
using admob;
using StartApp;
using UnityEngine.Advertisements;
public class complete : MonoBehaviour
{
    private string newlevelKey;

    public GameObject completePanel;
    public int levelcoins;
    int tempcoins;

    string scenename;
    string tempname;
    public static int levelno;
    int scenenamelength;
    int tempNewlevel;
    public GameObject[] Buttons;
    /// <summary>
    /// Set true in Start and false after the first ad, so each instance shows at most one
    /// full-screen ad.
    /// </summary>
    bool adBool;
    void Start()
    {
        adBool = true;
		Admob.Instance ().initAdmob ("ADMOB_BANNER_UNIT_ID", "ADMOB_INTERSTITIAL_UNIT_ID");
		HeyzapAds.Start ("HEYZAP_PUBLISHER_ID", 0);
		HZInterstitialAd.Fetch ();
		StartAppWrapper.init ();
		StartAppWrapper.loadAd ();
		AppLovin.SetSdkKey ("APPLOVIN_SDK_KEY");
        scenename = SceneManager.GetActiveScene().name;
        scenenamelength = scenename.Length;
        Buttons = GameObject.FindGameObjectsWithTag("button");
        // The coin total is read once here, and each completion adds levelcoins to this cached
        // value before saving it back.
        tempcoins = PlayerPrefs.GetInt("coin");
    }
    void Update()
    {

    }

    public void OnTriggerEnter(Collider col)
    {
        if (col.tag == "Player")
        {
            // Example: a six-character name ending in 7 gives levelno 7, and a seven-character
            // name ending in 12 gives 12. Other lengths leave levelno at its previous value.
            if (scenenamelength == 6)
            {
                tempname = scenename.Substring(scenename.Length - 1,1);
                levelno = int.Parse(tempname);
            }
            else if(scenenamelength==7)
            {
                tempname = scenename.Substring(scenename.Length - 2, 2);
                levelno = int.Parse(tempname);
            }

            tempNewlevel = levelno + 1;
            newlevelKey = "level" + tempNewlevel;

            // Completing level 19 unlocks level 20; completing level 20 would give 21, so nothing
            // is written.
            if (tempNewlevel <= 20)
            {
                PlayerPrefs.SetInt(newlevelKey, 1);
            }

            GuiManager.issteermoving = true;
            GuiManager.iscomplete = true;
            // Time scale 0 stops physics and scaled-time movement while the panel is open.
            Time.timeScale = 0;
            completePanel.SetActive(true);

            
            int abc = PlayerPrefs.GetInt("abc");
            abc = abc + 100;
            PlayerPrefs.SetInt("abc", abc);

            SwitchoffButton();

            tempcoins = levelcoins + tempcoins;
            PlayerPrefs.SetInt("coin", tempcoins);
            Admob.Instance().showBannerRelative(new AdSize(220, 100), AdPosition.TOP_RIGHT, 0, "complete");

            // A nonzero ADSUNLOCK skips ads. Otherwise the first ad source is used when it is
            // ready, and if not, the fallback ad is shown and another is loaded for later.
            if(adBool == true && PlayerPrefs.GetInt("ADSUNLOCK")==0)
            {
				if (Advertisement.IsReady ()) {
					Advertisement.Show ();
					adBool = false;
				} 
				else {
					StartAppWrapper.showAd ();
					StartAppWrapper.loadAd ();
					adBool = false;
				}

            }
 
        }
    }

    public void SwitchoffButton()
    {
        foreach (GameObject obj in Buttons)
        {
            obj.SetActive(false);
        }
    }
}
