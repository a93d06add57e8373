using UnityEngine;

public class RayAmuneHorse3 : MonoBehaviour {

	private Ray ray ;
	private RaycastHit hit;
	
	/// <summary>
	/// This is static and shared by all instances. This class never resets it.
	/// </summary>
	public static int i=0 ;		
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		Vector3 fwd = transform.TransformDirection(Vector3.forward) * 1.5f;
		Debug.DrawRay(transform.position,fwd,Color.green);
		// The debug ray is drawn 1.5 units long, but the cast reaches 4.21 units.
		if(Physics.Raycast(transform.position,fwd,out hit,4.21f)) {
			if (hit.collider.name=="CompletePoint")
				i=3;
			
		}
	}
}
