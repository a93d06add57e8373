using UnityEngine;

public class Arrow : MonoBehaviour {


    public Transform points;

	// Use this for initialization
	void Start () {
	
	}

    // Update is called once per frame
    void Update()
    {
        // Re-aimed every frame so the arrow keeps facing points while either one moves.
        transform.LookAt(points);
    }
}
