using UnityEngine;
using System.Collections;

public class cammove : MonoBehaviour {
	public Transform target;
	public float transitionDuration = 2.5f; // Time We want our lerp to take
	bool moving; // True while a Transition runs.

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		                     // Starts the next Transition once the last one has ended, so each takes
		                     // transitionDuration.
		                     if (!moving)
		                     StartCoroutine(Transition());
	}

	void OnDisable () {
		moving = false; // Deactivating the object stops its coroutines.
	}



	IEnumerator Transition ()
	{
		float t = 0f; // 't' is a percentage value out of 1 that will be used for our Lerp
		Vector3 startingPos = transform.position; // Our starting position
		moving = true;
		while (t < 1f) // While 't' is still less then 100%, keep looping...
		{
			// With duration 2.5 and timeScale 1, t reaches 1 after 2.5 seconds. timeScale 0 holds
			// it.
			t += Time.deltaTime * (Time.timeScale / transitionDuration); // Calculate 't', based off our duration.
			

			// Lerp clamps t above 1, so the last step lands exactly on target.
			transform.position = Vector3.Lerp (startingPos, target.position, t); // Move to a new position, closer to the end target, over 1 frame
			yield return 0; // Wait one frame.
		}
		moving = false;
	
	}

}
