/*
 * When a collider tagged "Hardel" enters, every pipe becomes a non-kinematic body with a solid
 * collider, so physics takes over from their scripted state.
 */
using UnityEngine;

public class HorseHrdelTrigger : MonoBehaviour {
    public GameObject[] pipes;
    public int i;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    void OnTriggerEnter(Collider col)
    {
        if (col.gameObject.tag == "Hardel")
        {
            print("collide");
            for (int i = 0; i < pipes.Length; i++)
            {
                // Each pipe needs a Rigidbody and a BoxCollider, or GetComponent returns null and
                // this throws.
                pipes[i].GetComponent<Rigidbody>().isKinematic = false;
                pipes[i].GetComponent<BoxCollider>().isTrigger = false;
            }
        }
               
    }
}
