using UnityEngine;

public class SpeedControler : MonoBehaviour {
	public int i=0;
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		// GetKey is true on every held frame, so i grows by one per frame. The release frame
		// subtracts one.
		if (Input.GetKey(KeyCode.I))
		{
			i=i+1;
		}
		else if(Input.GetKeyUp(KeyCode.I))
		{
			print("kk");
			i=i-1;
		}
	}
}
