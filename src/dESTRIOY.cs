using UnityEngine;

public class dESTRIOY : MonoBehaviour {
	public GAMEStates states;
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	
	void OnCollisionEnter (Collision col)
	{
		
	
		// Only objects tagged destroy report failure.
		if (col.collider.tag=="destroy") {
			states.isfailed();
		}
	}
}
