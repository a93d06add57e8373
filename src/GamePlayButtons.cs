/*
 * Button handlers for a level. Each one forwards to the GAMEStates component on the same
 * GameObject, which GetComponent needs, and most also show an interstitial ad.
 */
using UnityEngine;

public class GamePlayButtons : MonoBehaviour {


    void Start()
    {
		Ads_Manager.ADMOB_INT_REQUEST();
    }

    void Update()
    {
        
    }

    public void Continue()
    {

    }
    public void Pause()
    {
        GetComponent<GAMEStates>().ispause(true);
		Ads_Manager.ShowInterstitial();

    }
    public void Resume()
    {
		
        // GAMEStates.Update restores the time scale on the next frame.
        GetComponent<GAMEStates>().ispause(false);
        AdController.initAdWithSectionId("YOUR_AD_SECTION_ID", AdController.TYPE_DISPLAY);
        AdController.loadAd();

    }
    public void Restart()
    {
        // The pause flag and time scale survive a scene change, so they are reset before
        // reloading.
        GetComponent<GAMEStates>().resetvalue();
		Application.LoadLevel(Application.loadedLevelName);  
		Ads_Manager.ShowInterstitial();

    }
    public void Menu()
    {
        GetComponent<GAMEStates>().resetvalue();
        Application.LoadLevel("LevelsScene");
		Ads_Manager.ShowInterstitial();

    }
    public void Upgrade()
    {
		GetComponent<GAMEStates>().resetvalue();
		Application.LoadLevel("LevelsScene");
		Ads_Manager.ShowInterstitial();
    } 
    public void Next()
    {
		GetComponent<GAMEStates>().resetvalue();
		// Loads by build index, so the levels must sit consecutively in the build order.
		Application.LoadLevel(Application.loadedLevel + 1);
		Ads_Manager.ShowInterstitial();
    }
}
