/*
 * Each frame this reads "Unlocknext" and activates next1 to next4 for values 1 to 4. It never
 * deactivates anything, and value 3 activates only next3.
 */
using UnityEngine;

public class PlayerPrefsfget : MonoBehaviour {
	public GameObject next1;
	public GameObject next2;
	public GameObject next3;
	public GameObject next4;
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		int unlockNext=PlayerPrefs.GetInt ("Unlocknext");
		if (unlockNext==1)
		{
			next1.SetActive(true);
		}
		if (unlockNext==2)
		{
			next2.SetActive(true);
		}
		if (unlockNext==3)
		{
			next3.SetActive(true);
		}
		if (unlockNext==4)
		{
			next4.SetActive(true);
		}
	}
}
