/*
 * Reacts to the triggers this object enters: a "destroy" hazard reports a fail and a "Complete"
 * marker reports a finish to GAMEStates, both slowing time to 0.1. Colliders named Cylinder1 to
 * Cylinder4 are destroyed and each one moves the visible arrow on by one. Every test is a separate
 * if, so one collider can match both a tag test and a name test.
 */
using UnityEngine;
using System.Collections;

public class CompletePoint : MonoBehaviour
{
    public GAMEStates states;
    public GameObject arrow1, arrow2, arrow3, arrow4, arrow5; 
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    void OnTriggerEnter(Collider col)
    {
		if (col.gameObject.tag == "destroy") {
			// Slow motion on a hazard. GAMEStates keeps it until the scene is left.
			Time.timeScale = 0.1f;
			states.isfailed();
		}
		
		if (col.gameObject.tag == "Complete")
		{
			print("finish");
			Time.timeScale = 0.1f;
			Destroy(col.gameObject);
			states.isfinish();
			StartCoroutine("Waitw");
		}

		// Touching CylinderN shows arrow N+1 and hides the other four; nothing here shows arrow1,
		// so its first state comes from the scene.
		if (col.gameObject.name == "Cylinder1") {
			Destroy(col.gameObject);
			arrow2.SetActive(true);

			arrow1.SetActive(false);
			arrow3.SetActive(false);
			arrow4.SetActive(false);
			arrow5.SetActive(false);
		}

		if (col.gameObject.name == "Cylinder2") {
			Destroy(col.gameObject);
			arrow2.SetActive(false);

			arrow1.SetActive(false);
			arrow3.SetActive(true);
			arrow4.SetActive(false);
			arrow5.SetActive(false);
		}
		if (col.gameObject.name == "Cylinder3") {
			Destroy(col.gameObject);
			arrow2.SetActive(false);

			arrow1.SetActive(false);
			arrow3.SetActive(false);
			arrow4.SetActive(true);
			arrow5.SetActive(false);
		}
		if (col.gameObject.name == "Cylinder4") {
			Destroy(col.gameObject);
			arrow2.SetActive(false);

			arrow1.SetActive(false);
			arrow3.SetActive(false);
			arrow4.SetActive(false);
			arrow5.SetActive(true);
		}

    }


    /// <summary>
    /// WaitForSeconds counts scaled time, so at the 0.1 time scale set on finish this waits about 5
    /// real seconds before freezing the body.
    /// </summary>
    IEnumerator Waitw()
    {
        yield return new WaitForSeconds(.5f);
        GetComponent<Rigidbody>().isKinematic = true;
    }
    
}
