/*
 * Drives the level-select screen. Start reads opl, the highest finished build index stored by
 * GAMEStates, hides the first opl+1 entries of levels and requests an interstitial. Button
 * handlers page through three sub-level panels, step a second set of five panels with a counter,
 * open store listings and return to the menu. Each levelN handler loads scene "LevelN" by name and
 * swaps the sub-level panels for a loading child.
 */
using UnityEngine;
using UnityEngine.UI;

public class LevelsScript : MonoBehaviour {

    public GameObject AddPanel;
    /// <summary>
    /// Entry h is hidden once opl is at least h, that is, once a level with build index h or higher
    /// has been finished.
    /// </summary>
    public GameObject[] levels;

    public GameObject SUBLVL1;
    public GameObject SUBLVL2;
    public GameObject SBLEVL3;
	public GameObject st;
	public GameObject nd;
	public GameObject rd;
	public GameObject three;
	public GameObject four;
	public GameObject LevelsMode;
	public GameObject maincam;
	/// <summary>
	/// Float step counter shared by right and left; it rests at 0 or 1, reaching 2 only briefly.
	/// </summary>
	public float count;
    public GameObject MainMenuCanvas;
	public GameObject Uiroot;
    public GameObject Panel;
    public int i,b;
	// Use this for initialization
	void Start () {
		count = 0f;
        // GetInt returns 0 when the key is absent, so on a first run only levels[0] is hidden;
        // with opl 5, indices 0 to 5 are hidden. levels must hold at least opl+1 elements.
        int opl = PlayerPrefs.GetInt("opl");
        for (int h = 0; h <= opl; h++)
        {
            levels[h].SetActive(false);
        }
		Ads_Manager.ADMOB_INT_REQUEST();
	}

    /// <summary>
    /// RIGHT1, RIGHT2 and RIGHT3 each show one sub-level page and hide the other two, so wiring
    /// them in turn cycles from page 1 to 2 to 3 and back to 1.
    /// </summary>
    public void RIGHT1()
    {
        SUBLVL1.SetActive(false);
        SUBLVL2.SetActive(true);
        SBLEVL3.SetActive(false);
    }
    public void RIGHT2()
    {
        SUBLVL1.SetActive(false);
        SUBLVL2.SetActive(false);
        SBLEVL3.SetActive(true);
    }
    public void RIGHT3()
    {
        SUBLVL1.SetActive(true);
        SUBLVL2.SetActive(false);
        SBLEVL3.SetActive(false);
    }
    /// <summary>
    /// next1, next2 and next3 differ only in the "Unlock" value they store; each opens page 1 and
    /// hides the mode chooser.
    /// </summary>
    public void next1()
    {
        SUBLVL1.SetActive(true);
        LevelsMode.SetActive(false);
        PlayerPrefs.SetInt("Unlock", 1);
    }
    public void next2()
    {
        SUBLVL1.SetActive(true);
        LevelsMode.SetActive(false);
        PlayerPrefs.SetInt("Unlock", 2);
    }
    public void next3()
    {
        SUBLVL1.SetActive(true);
        LevelsMode.SetActive(false);
        PlayerPrefs.SetInt("Unlock", 3);
    }

    /// <summary>
    /// locked and cross show and hide the same panel.
    /// </summary>
    public void locked()
    {
        AddPanel.SetActive(true);
    }
    public void cross()
    {
        AddPanel.SetActive(false);
    }
    /// <summary>
    /// The four store methods hand a store link to Application.OpenURL, which needs an app on the
    /// device that can open it.
    /// </summary>
    public void LoneSniper()
    {
        Application.OpenURL("market://details?id=com.gartera.dev.lonesniperarmyshooterwinter");
    }
    public void CrocAttack()
    {
        Application.OpenURL("market://details?id=com.gartera.dev.crocodileattacksim");
    }
    public void BankRobbers()
    {
        Application.OpenURL("market://details?id=com.gartera.dev.bankrobbery.crime.scene");
    }
    public void Jail()
    {
        Application.OpenURL("market://details?id=com.gartera.dev.jail.breakout.prison");
    }
    void Update()
    {
       
        // Escape returns to the menu scene; the ad call after LoadLevel still runs in this frame.
        if (Input.GetKeyDown(KeyCode.Escape))
        {
           
            Application.LoadLevel("MenuScene");
			Ads_Manager.ShowInterstitial();
        }
    }


	/// <summary>
	/// From 0, the first call shows nd and the second shows rd and sets count back to 0, so a third
	/// call shows nd again. three and four are only ever hidden here.
	/// </summary>
	public void right()
	{
		count++;
		if(count == 1)
		{
			st.SetActive(false);
			nd.SetActive(true);
			rd.SetActive(false);
			three.SetActive(false);
			four.SetActive(false);
		}
		
		if(count == 2)
		{
			st.SetActive(false);
			nd.SetActive(false);
			rd.SetActive(true);
			three.SetActive(false);
			four.SetActive(false);
			count = 0f;
		}
		
	}
	/// <summary>
	/// Shows st and resets count, so the next right shows nd.
	/// </summary>
	public void left()
	{
		st.SetActive(true);
		nd.SetActive(false);
		rd.SetActive(false);
		three.SetActive(false);
		four.SetActive(false);
		count = 0f;

		
	}

	public void LastBack()
	{



	}

	/// <summary>
	/// Closes every sub-level page and brings back the main menu canvas and its camera within this
	/// scene.
	/// </summary>
	public void LBack()
	{
		SUBLVL1.SetActive(false);
		SUBLVL2.SetActive(false);
		SBLEVL3.SetActive(false);
		MainMenuCanvas.SetActive (true);
		maincam.SetActive (true);


		
	}

	/// <summary>
	/// Hides Uiroot instead of loading a scene, so this object and its state stay loaded.
	/// </summary>
	public void Back()
	{ 
		Uiroot.SetActive (false);
		MainMenuCanvas.SetActive (true);
		Ads_Manager.ShowInterstitial();
	}

	public void Go()
	{

	}

	/// <summary>
	/// Loads scene "Level1" by name and hides the sub-level pages behind the loading child.
	/// </summary>
	public void level1()
	{
		Application.LoadLevel("Level1");
		// The scene change takes effect after this frame, so these panel changes are still shown.
		// FindChild looks only among direct children by name. If one is missing, .gameObject
		// throws and the loading child stays hidden, though the load already requested still goes
		// ahead.
		transform.FindChild("SubLevels1").gameObject.SetActive(false);
		transform.FindChild("SubLevels2").gameObject.SetActive(false);
		transform.FindChild("SubLevels3").gameObject.SetActive(false);
		transform.FindChild("loading").gameObject.SetActive(true);
	}
	
	/// <summary>
	/// Each levelN passes its scene as a string, so a scene with exactly that name must be in the
	/// build or the load fails.
	/// </summary>
	public void level2()
	{
		Application.LoadLevel("Level2");
		transform.FindChild("SubLevels1").gameObject.SetActive(false);
		transform.FindChild("SubLevels2").gameObject.SetActive(false);
		transform.FindChild("SubLevels3").gameObject.SetActive(false);
		transform.FindChild("loading").gameObject.SetActive(true);
		
	}
	
	public void level3()
	{
		Application.LoadLevel("Level3");
		transform.FindChild("SubLevels1").gameObject.SetActive(false);
		transform.FindChild("SubLevels2").gameObject.SetActive(false);
		transform.FindChild("SubLevels3").gameObject.SetActive(false);
		transform.FindChild("loading").gameObject.SetActive(true);
		
	}
	/// <summary>
	/// Finishing Level4 makes GAMEStates.isfinish store locii 1; Level8 stores 2 and Level5 stores
	/// 3.
	/// </summary>
	public void level4()
	{
		Application.LoadLevel("Level4");
		transform.FindChild("SubLevels1").gameObject.SetActive(false);
		transform.FindChild("SubLevels2").gameObject.SetActive(false);
		transform.FindChild("SubLevels3").gameObject.SetActive(false);
		transform.FindChild("loading").gameObject.SetActive(true);
		
	}
	public void level5()
	{
		Application.LoadLevel("Level5");
		transform.FindChild("SubLevels1").gameObject.SetActive(false);
		transform.FindChild("SubLevels2").gameObject.SetActive(false);
		transform.FindChild("SubLevels3").gameObject.SetActive(false);
		transform.FindChild("loading").gameObject.SetActive(true);
		
	}
	public void level6()
	{
		Application.LoadLevel("Level6");
		transform.FindChild("SubLevels1").gameObject.SetActive(false);
		transform.FindChild("SubLevels2").gameObject.SetActive(false);
		transform.FindChild("SubLevels3").gameObject.SetActive(false);
		transform.FindChild("loading").gameObject.SetActive(true);
		
	}
	public void level7()
	{
		Application.LoadLevel("Level7");
		transform.FindChild("SubLevels1").gameObject.SetActive(false);
		transform.FindChild("SubLevels2").gameObject.SetActive(false);
		transform.FindChild("SubLevels3").gameObject.SetActive(false);
		transform.FindChild("loading").gameObject.SetActive(true);
		
	}
	public void level8()
	{
		Application.LoadLevel("Level8");
		transform.FindChild("SubLevels1").gameObject.SetActive(false);
		transform.FindChild("SubLevels2").gameObject.SetActive(false);
		transform.FindChild("SubLevels3").gameObject.SetActive(false);
		transform.FindChild("loading").gameObject.SetActive(true);
		
	}

	public void level9()
	{
		Application.LoadLevel("Level9");
		transform.FindChild("SubLevels1").gameObject.SetActive(false);
		transform.FindChild("SubLevels2").gameObject.SetActive(false);
		transform.FindChild("SubLevels3").gameObject.SetActive(false);
		transform.FindChild("loading").gameObject.SetActive(true);
		
	}

	public void level10()
	{
		Application.LoadLevel("Level10");
		transform.FindChild("SubLevels1").gameObject.SetActive(false);
		transform.FindChild("SubLevels2").gameObject.SetActive(false);
		transform.FindChild("SubLevels3").gameObject.SetActive(false);
		transform.FindChild("loading").gameObject.SetActive(true);
		
	}

	public void level11()
	{
		Application.LoadLevel("Level11");
		transform.FindChild("SubLevels1").gameObject.SetActive(false);
		transform.FindChild("SubLevels2").gameObject.SetActive(false);
		transform.FindChild("SubLevels3").gameObject.SetActive(false);
		transform.FindChild("loading").gameObject.SetActive(true);
		
	}
	public void level12()
	{
		Application.LoadLevel("Level12");
		transform.FindChild("SubLevels1").gameObject.SetActive(false);
		transform.FindChild("SubLevels2").gameObject.SetActive(false);
		transform.FindChild("SubLevels3").gameObject.SetActive(false);
		transform.FindChild("loading").gameObject.SetActive(true);
		
	}
	public void level13()
	{
		Application.LoadLevel("Level13");
		transform.FindChild("SubLevels1").gameObject.SetActive(false);
		transform.FindChild("SubLevels2").gameObject.SetActive(false);
		transform.FindChild("SubLevels3").gameObject.SetActive(false);
		transform.FindChild("loading").gameObject.SetActive(true);
		
	}
	/// <summary>
	/// Unlike the other levels, this hides a single child named "Levels" and leaves the three
	/// sub-level panels as they were, with the loading child shown over them.
	/// </summary>
	public void level14()
	{
		Application.LoadLevel("Level14");
		transform.FindChild("Levels").gameObject.SetActive(false);
		transform.FindChild("loading").gameObject.SetActive(true);
	}
	public void level15()
	{
		Application.LoadLevel("Level15");
		transform.FindChild("SubLevels1").gameObject.SetActive(false);
		transform.FindChild("SubLevels2").gameObject.SetActive(false);
		transform.FindChild("SubLevels3").gameObject.SetActive(false);
		transform.FindChild("loading").gameObject.SetActive(true);
		
	}

	public void level16()
	{
		Application.LoadLevel("Level16");
		transform.FindChild("SubLevels1").gameObject.SetActive(false);
		transform.FindChild("SubLevels2").gameObject.SetActive(false);
		transform.FindChild("SubLevels3").gameObject.SetActive(false);
		transform.FindChild("loading").gameObject.SetActive(true);
		
	}

	public void level17()
	{
		Application.LoadLevel("Level17");
		transform.FindChild("SubLevels1").gameObject.SetActive(false);
		transform.FindChild("SubLevels2").gameObject.SetActive(false);
		transform.FindChild("SubLevels3").gameObject.SetActive(false);
		transform.FindChild("loading").gameObject.SetActive(true);
		
	}

	public void level18()
	{
		Application.LoadLevel("Level18");
		transform.FindChild("SubLevels1").gameObject.SetActive(false);
		transform.FindChild("SubLevels2").gameObject.SetActive(false);
		transform.FindChild("SubLevels3").gameObject.SetActive(false);
		transform.FindChild("loading").gameObject.SetActive(true);
		
	}

	public void level19()
	{
		Application.LoadLevel("Level19");
		transform.FindChild("SubLevels1").gameObject.SetActive(false);
		transform.FindChild("SubLevels2").gameObject.SetActive(false);
		transform.FindChild("SubLevels3").gameObject.SetActive(false);
		transform.FindChild("loading").gameObject.SetActive(true);
		
	}
	public void level20()
	{
		Application.LoadLevel("Level20");
		transform.FindChild("SubLevels1").gameObject.SetActive(false);
		transform.FindChild("SubLevels2").gameObject.SetActive(false);
		transform.FindChild("SubLevels3").gameObject.SetActive(false);
		transform.FindChild("loading").gameObject.SetActive(true);
		
	}

	/// <summary>
	/// These buttons load by name, while Next in GamePlayButtons loads by build index plus one, so
	/// the two only agree when the build order follows the level numbers.
	/// </summary>
	public void level21()
	{
		Application.LoadLevel("Level21");
		transform.FindChild("SubLevels1").gameObject.SetActive(false);
		transform.FindChild("SubLevels2").gameObject.SetActive(false);
		transform.FindChild("SubLevels3").gameObject.SetActive(false);
		transform.FindChild("loading").gameObject.SetActive(true);
		
	}
	
	public void level22()
	{
		Application.LoadLevel("Level22");
		transform.FindChild("SubLevels1").gameObject.SetActive(false);
		transform.FindChild("SubLevels2").gameObject.SetActive(false);
		transform.FindChild("SubLevels3").gameObject.SetActive(false);
		transform.FindChild("loading").gameObject.SetActive(true);
		
	}
	
	public void level23()
	{
		Application.LoadLevel("Level23");
		transform.FindChild("SubLevels1").gameObject.SetActive(false);
		transform.FindChild("SubLevels2").gameObject.SetActive(false);
		transform.FindChild("SubLevels3").gameObject.SetActive(false);
		transform.FindChild("loading").gameObject.SetActive(true);
		
	}

	public void level24()
	{
		Application.LoadLevel("Level24");
		transform.FindChild("SubLevels1").gameObject.SetActive(false);
		transform.FindChild("SubLevels2").gameObject.SetActive(false);
		transform.FindChild("SubLevels3").gameObject.SetActive(false);
		transform.FindChild("loading").gameObject.SetActive(true);
		
	}

	/// <summary>
	/// opl stores build indices, not the number in these scene names, so the entry Start hides for
	/// a level depends on where its scene sits in the build.
	/// </summary>
	public void level25()
	{
		Application.LoadLevel("Level25");
		transform.FindChild("SubLevels1").gameObject.SetActive(false);
		transform.FindChild("SubLevels2").gameObject.SetActive(false);
		transform.FindChild("SubLevels3").gameObject.SetActive(false);
		transform.FindChild("loading").gameObject.SetActive(true);
		
	}

	public void level26()
	{
		Application.LoadLevel("Level26");
		transform.FindChild("SubLevels1").gameObject.SetActive(false);
		transform.FindChild("SubLevels2").gameObject.SetActive(false);
		transform.FindChild("SubLevels3").gameObject.SetActive(false);
		transform.FindChild("loading").gameObject.SetActive(true);
		
	}

	public void level27()
	{
		Application.LoadLevel("Level27");
		transform.FindChild("SubLevels1").gameObject.SetActive(false);
		transform.FindChild("SubLevels2").gameObject.SetActive(false);
		transform.FindChild("SubLevels3").gameObject.SetActive(false);
		transform.FindChild("loading").gameObject.SetActive(true);
		
	}
	public void level28()
	{
		Application.LoadLevel("Level28");
		transform.FindChild("SubLevels1").gameObject.SetActive(false);
		transform.FindChild("SubLevels2").gameObject.SetActive(false);
		transform.FindChild("SubLevels3").gameObject.SetActive(false);
		transform.FindChild("loading").gameObject.SetActive(true);
		
	}
	
	public void level29()
	{
		Application.LoadLevel("Level29");
		transform.FindChild("SubLevels1").gameObject.SetActive(false);
		transform.FindChild("SubLevels2").gameObject.SetActive(false);
		transform.FindChild("SubLevels3").gameObject.SetActive(false);
		transform.FindChild("loading").gameObject.SetActive(true);
		
	}

	/// <summary>
	/// Level30 is the one level whose finish GAMEStates.isfinish never records in opl.
	/// </summary>
	public void level30()
	{
		Application.LoadLevel("Level30");
		transform.FindChild("SubLevels1").gameObject.SetActive(false);
		transform.FindChild("SubLevels2").gameObject.SetActive(false);
		transform.FindChild("SubLevels3").gameObject.SetActive(false);
		transform.FindChild("loading").gameObject.SetActive(true);
		
	}

}
