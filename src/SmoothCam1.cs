using UnityEngine;
/// <summary>
/// Follows target with the same motion as SmoothCam, but the target is fixed and never checked. It
/// must be assigned before the first LateUpdate.
/// </summary>
public class SmoothCam1 : MonoBehaviour {
    public Transform target;
    public float distance;
    public float height ;
    public float positionDamping;
    public float rotationDamping;

	    void Strat()
	{
		Time.timeScale = 1;
	}
	/// <summary>
	/// Unity calls Reset from the editor, which fills in these follow defaults.
	/// </summary>
	public void Reset()
	{
		distance = 3.0f;
		height = 1.0f;
		positionDamping = 6.0f;
		rotationDamping = 60.0f;
		
	}
	// Update is called once per frame
	void Update () 
	{
	
	}

    public void LateUpdate () 
    {
	
	
        // Position the camera proper distance behind the target
        Vector3 wantedPosition = target.position + target.up * height - target.forward * distance;
        // The look direction is taken from the camera's current position, using the target's up.
        Quaternion wantedRotation = Quaternion.LookRotation( target.position - transform.position, target.up);
        // Position it in between its current position and its behind-target position based on the positionDampening
        transform.position = Vector3.MoveTowards(transform.position, wantedPosition, positionDamping*Time.deltaTime);

        // Point the camera toward the target
        transform.rotation = Quaternion.RotateTowards(transform.rotation, wantedRotation, rotationDamping*Time.deltaTime);
    }
			
}
