using UnityEngine;

public class Arcade : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
	
	}

    void Update()
    {
        // Moves one unit per second along local forward, so speed is the same at any frame rate.
        transform.Translate(Vector3.forward * Time.deltaTime);
    }
}
