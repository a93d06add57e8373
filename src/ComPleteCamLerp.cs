/*
 * Eases this object's rotation each frame from zero toward a yaw of rotationAmount degrees, with
 * rotationSpeed setting how fast the gap closes.
 */
using UnityEngine;

public class ComPleteCamLerp : MonoBehaviour {

    public float rotationAmount;
    public float rotationSpeed;
    public Vector3 destEuler = new Vector3(0, 0, 0);
    private Vector3 currEuler = new Vector3(0, 0, 0);

    void Start()
    {
        rotationAmount = 90f;
        rotationSpeed = 1.5f;
        transform.eulerAngles = destEuler;
    }

    void Update()
    {
        // At 60 fps the factor is 1/60 × 1.5 = 0.025, so each frame closes 2.5% of the gap; on the
        // first frame destEuler.y is still 0 because it is only set to rotationAmount below.
        currEuler = Vector3.Lerp(currEuler, destEuler, Time.deltaTime * rotationSpeed);
        transform.eulerAngles = currEuler;

        destEuler.y = rotationAmount;
    }
}
