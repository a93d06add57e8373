using UnityEngine;

public class TouchPhase2 : MonoBehaviour {

	public  GameObject projectile;
    public Camera myCam;
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		for (int i=0;i<Input.touchCount;i++)
		{
		// Only touches that began this frame spawn something.
		if (Input.GetTouch(i).phase ==TouchPhase.Began)
		{
				Vector3 Pos = Input.GetTouch(i).position;
				// For ScreenToWorldPoint, z is the distance from myCam, so spawns appear 4 units
				// in front of it.
				Pos.z=4f;

				Vector3 Pos_New=myCam.ScreenToWorldPoint(Pos);
				Instantiate(projectile, Pos_New,Quaternion.identity);
		}
		}

	}
}
