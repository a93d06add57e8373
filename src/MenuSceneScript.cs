/*
 * Runs the main menu. Start sets normal time and caches, then shows, an interstitial at the
 * default location. Escape quits the app, play swaps the menu objects for the selection UI in this
 * same scene, and the remaining handlers open external pages.
 */
using UnityEngine;

public class MenuSceneScript : MonoBehaviour {

    public GameObject MenuScene;
    public GameObject dragonSlection;
	public GameObject Uiroot;
	public GameObject Cam1;

	// Use this for initialization
	void Start () {
        // Time.timeScale is global and survives scene loads, so it is forced back to normal here.
        Time.timeScale = 1;
        ChartboostSDK.Chartboost.cacheInterstitial(ChartboostSDK.CBLocation.Default);
        ChartboostSDK.Chartboost.showInterstitial(ChartboostSDK.CBLocation.Default);
	
	}
	
	// Update is called once per frame
	void Update () {
       
         if (Input.GetKeyDown(KeyCode.Escape))
        {
            Application.Quit();
        }
	}

    public void play()
    {
        MenuScene.SetActive(false);
		Cam1.SetActive (false);
        dragonSlection.SetActive(true);
		Uiroot.SetActive (true);
    }
    /// <summary>
    /// More, rate and fb hand an external link to Application.OpenURL and leave the menu as it is.
    /// </summary>
    public void More()
    {
        Application.OpenURL("market://search?q=pub:gartera+dev");
    }
    public void rate()
    {
        Application.OpenURL("market://details?id=com.gartera.dev.offroadairplaneclimb");
    }
    public void fb()
    {
        Application.OpenURL("https://www.facebook.com/Apposdev/");
    }
}
