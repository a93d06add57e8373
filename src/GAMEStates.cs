/*
 * Runs a level's pause, fail and finish flow. isfailed and isfinish hide the play buttons and
 * start a frame counter in resultFrames. Update advances that counter and, 29 frames later, shows
 * the failed or complete panel and sets the static ispauseActive. While ispauseActive is set or a
 * result is pending, Update leaves Time.timeScale alone, so a pause or slow motion persists;
 * otherwise it restores normal time and volume every frame. Escape toggles the pause panel, and
 * resetvalue clears the static flag before a scene change.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;

public class GAMEStates : MonoBehaviour {

	public GameObject failed;
	public GameObject Canvasbtn;
	public GameObject SmoythCam;
	public GameObject frntCam;
	public int b;
	public int count;
	public GameObject pause;
	public GameObject complete;
	public GameObject butttons;
    public GameObject loading;
	/// <summary>
	/// Static, so it outlives scene loads; resetvalue has to clear it or the next scene starts with
	/// Update never restoring time.
	/// </summary>
	public static bool ispauseActive;
    bool isfail, iscom;
    /// <summary>
    /// 0 means no result is pending; 1 to 29 count the frames since a fail or finish.
    /// </summary>
    int resultFrames=0;
	// Use this for initialization
	void Start () {
        
        resultFrames = 0;

    }
	
	// Update is called once per frame
	void Update () {
        // Counted in frames, not seconds, so the 0.1 time scale doesn't stretch it: a call on
        // frame N shows its panel on frame N+29.
        if (resultFrames > 0)
        {
            resultFrames++;
            if(resultFrames==30)
            {
                resultFrames = 0;
                ispauseActive = true;
                if (isfail)
                {
                    failed.SetActive(true);
                   
                }

                if(iscom)
                {
                    complete.SetActive(true);

                }
            }
        }
        if (ispauseActive)
        {
                StartCoroutine("waiter");
            
        }
        else if (resultFrames == 0)
        {
            // Runs every frame while neither paused nor a result is pending, so the 0.1 slow motion
            // of a fail or finish lasts until the scene is left.
            AudioListener.volume = 1f;
            Time.timeScale = 1f;
        }
	     // Ignored once a result panel is up; whether butttons is visible decides which way the
	     // toggle goes.
	     if ( Input.GetKeyDown(KeyCode.Escape) && !failed.activeSelf && !complete.activeSelf )
	    {
	        if (butttons.activeSelf)
	        {
				ispause(true);
	        }
	        else
	        {
				ispause(false);
	        }
	    }
	 }


	public void ispause(bool paused)
	{
	    if (paused)
	    {
			Canvasbtn.SetActive(false);
			butttons.SetActive(false);
			pause.SetActive(true);
            ispauseActive = true;
            Time.timeScale = 0f;
            AudioListener.volume = 0f;

	    }
	    else
	    {		
			Canvasbtn.SetActive(true);
			butttons.SetActive(true);
			pause.SetActive(false);
            // Time scale and volume aren't restored here; Update does that on the next frame, now
            // that ispauseActive is false.
            ispauseActive = false;
	    }
	}
    IEnumerator waiter()
    {
        yield return new WaitForSeconds(2f);
       
    }
    /// <summary>
    /// Alternates cameras: the first call shows the front camera, and the second returns to the
    /// smooth camera and resets count.
    /// </summary>
    public void camSwitch()
    {
        count++;
        if (count == 1)
        {
            SmoythCam.SetActive(false);
            frntCam.SetActive(true);
        }

        if (count == 2)
        {
            SmoythCam.SetActive(true);
            frntCam.SetActive(false);
            count = 0;
        }
    }

    public void isfailed()
    {
        // While a result is pending, only the first call to isfailed or isfinish takes effect.
        if (resultFrames == 0)
        {
            Canvasbtn.SetActive(false);
            butttons.SetActive(false);
            resultFrames = 1;
            isfail = true;
        }
    }

    public void isfinish()
    {

		// Stores "locii" for three specific levels; this runs before the pending check below, so
		// it runs even if a fail came first.
		if (Application.loadedLevelName == "Level4") {
			PlayerPrefs.SetInt("locii",1);
			}
		if (Application.loadedLevelName == "Level8") {
			PlayerPrefs.SetInt("locii",2);
		}
		if (Application.loadedLevelName == "Level5") {
			PlayerPrefs.SetInt("locii",3);
		}

        if (resultFrames == 0)
        {
            
            if (Application.loadedLevelName != "Level30")
            {
                // Keeps "opl" as the highest build index finished, never recording Level30; the
                // levels screen reads it.
                if (PlayerPrefs.GetInt("opl") < Application.loadedLevel)
                {
                    PlayerPrefs.SetInt("opl", Application.loadedLevel);
                }
            }
            resultFrames = 1;
            iscom = true;
            Canvasbtn.SetActive(false);
            butttons.SetActive(false);
            
        }
    }
    /// <summary>
    /// Time scale is global and survives a scene load, so the buttons call this before every load.
    /// </summary>
    public void resetvalue()
    {

        ispauseActive = false;
        Time.timeScale = 1f;
        AudioListener.volume = 1f;
        loading.SetActive(true);
    }
}
