/*
 * Each frame this reads the saved integer "Unlock" and shows one of five p/cam pairs. For values 1
 * to 5 it activates the matching pair and deactivates the other four, so only one pair is visible
 * at a time. Any other value leaves all ten objects as they were.
 */
using UnityEngine;

public class PlayerPrefsf : MonoBehaviour {
	public GameObject cam1;
	public GameObject cam2;
	public GameObject cam3;
	public GameObject cam4;
	public GameObject cam5;
	public  GameObject p1;
	public  GameObject p2;
	public  GameObject p3;
	public  GameObject p4;
	public  GameObject p5;
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		// This is read every frame, so a change to "Unlock" saved elsewhere takes effect on the
		// next frame. A missing key reads as 0, which matches no branch.
		int unlock=PlayerPrefs.GetInt ("Unlock");
		if (unlock==1) 
		{
			p1.SetActive (true);
			cam1.SetActive(true);
			p2.SetActive (false);
			cam2.SetActive (false);
			p3.SetActive (false);
			cam3.SetActive (false);
			p4.SetActive (false);
			cam4.SetActive (false);
			p5.SetActive (false);
			cam5.SetActive (false);
			// Example: Unlock = 1 shows p1 and cam1 and hides p2 to p5 and cam2 to cam5, and the
			// print repeats every frame.
			print("1");
		}
		if (unlock==2) 
		{
			p1.SetActive (false);
			cam1.SetActive (false);
			p2.SetActive (true);
			cam2.SetActive (true);
			p3.SetActive (false);
			cam3.SetActive (false);
			p4.SetActive (false);
			cam4.SetActive (false);
			p5.SetActive (false);
			cam5.SetActive(false);
			print("2");
		}
		if (unlock==3) 
		{
			p1.SetActive (false);
			cam1.SetActive(false);
			p2.SetActive (false);
			cam2.SetActive (false);
			p3.SetActive (true);
			cam3.SetActive(true);
			p4.SetActive (false);
			cam4.SetActive (false);
			p5.SetActive (false);
			cam5.SetActive(false);
			print("3");
		}
		if (unlock==4) 
		{
			p1.SetActive (false);
			cam1.SetActive(false);
			p2.SetActive (false);
			cam2.SetActive (false);
			p3.SetActive (false);
			cam3.SetActive (false);
			p4.SetActive (true);
			cam4.SetActive(true);
			p5.SetActive (false);
			cam5.SetActive(false);
			print("4");
		}
		if (unlock==5) 
		{
			p1.SetActive (false);
			cam1.SetActive(false);
			p2.SetActive (false);
			cam2.SetActive (false);
			p3.SetActive (false);
			cam3.SetActive (false);
			p4.SetActive (false);
			cam4.SetActive (false);
			p5.SetActive (true);
			cam5.SetActive(true);
			// Example: Unlock = 5 activates only p5 and cam5.
			print("5");
		}
		
	}
}
