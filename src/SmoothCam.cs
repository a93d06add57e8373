/*
 * This follows and frames one of several selectable animals with the camera. Each frame, Update
 * calls TargetChange, which activates selectAnimal[count], deactivates the rest, saves an index
 * under "SelectedAnimal" and points target at the chosen animal. It then shows the matching dragon
 * object. LateUpdate then moves and turns the camera toward a spot behind and above target,
 * limiting the step size per frame. RightArrow and LeftArrow change count, cycling through 0 to 3.
 */
using UnityEngine;
using System.Collections.Generic;
public class SmoothCam : MonoBehaviour {
    public Transform target;
    public float distance;
    public float height ;
    public float positionDamping;
    public float rotationDamping;
    public int a;
    public int count;
    public GameObject[] selectAnimal;

	public GameObject dragon1;
	public GameObject d2;
	public GameObject d3;
	public GameObject d4;
	void Strat()
	{
		Time.timeScale = 1;
	}
	/// <summary>
	/// Unity calls Reset when the component is added or reset in the editor. These values are the
	/// default follow settings.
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
		// Running this first means target and the active animal reflect the current count before
		// the dragon objects are switched.
		TargetChange();
		if(count==0)
		{
			dragon1.SetActive(true);
			d2.SetActive(false);
			d3.SetActive(false);
			d4.SetActive(false);
		}

		if(count==1)
		{
			d2.SetActive(true);
			dragon1.SetActive(false);
			d3.SetActive(false);
			d4.SetActive(false);
		}

		if(count==2)
		{
			
			d2.SetActive(false);
			dragon1.SetActive(false);
			d3.SetActive(true);
			d4.SetActive(false);
		}

		if(count==3)
		{
			d4.SetActive(true);
			d2.SetActive(false);
			dragon1.SetActive(false);
			d3.SetActive(false);
		}

	}


	private static Dictionary<string, int> am;

    public void LateUpdate () 
    {
	
	
        ensureReferencesAreIntact();
        // Position the camera proper distance behind the target
        Vector3 wantedPosition = target.position + target.up * height - target.forward * distance;
        Quaternion wantedRotation = Quaternion.LookRotation( target.position - transform.position, target.up);
        // Position it in between its current position and its behind-target position based on the positionDampening
        transform.position = Vector3.MoveTowards(transform.position, wantedPosition, positionDamping*Time.deltaTime);

        // Point the camera toward the target
        transform.rotation = Quaternion.RotateTowards(transform.rotation, wantedRotation, rotationDamping*Time.deltaTime);
    }

    void ensureReferencesAreIntact()
    {
        if (target == null)
        {
            Debug.LogError("No target is set in the SmoothFollow Script attached to " + name);
            enabled = false;
        }
    }
	
	

	
			
			/// <summary>
			/// Wraps 3 to 0, keeping count in 0 to 3 to match the four dragon objects.
			/// </summary>
			public void RightArrow()
	    {
	
	    if(count<3)
	    {
		
	    count++;
		
	    }
	    else
	    {
		    count=0;
	    }
			Debug.Log(count);
    
	    }

	    /// <summary>
	    /// Wraps 0 to 3, mirroring RightArrow.
	    /// </summary>
	    public void LeftArrow()
	    {
	
	    if(count==0)
	    {
	    count=3;
		
	    }
	    else
	    {
		    count--;
	    }
	    Debug.Log(count);
	    }








	    

		 /// <summary>
		 /// count must be a valid index into selectAnimal. The saved index comes from the object's
		 /// name, so a name not listed, or Horse1, saves 0.
		 /// </summary>
		 public void TargetChange()
	    {

	    for(int i=0;i<selectAnimal.Length;i++)
	    {
		    if(i==count)
		    {
		    selectAnimal[count].SetActive(true);
			    switch (selectAnimal[count].name)
			    {
			    case "Horse1":
				    PlayerPrefs.SetInt("SelectedAnimal",0);
			    break;
			
			    case "Horse2":
			
				    PlayerPrefs.SetInt("SelectedAnimal",1);
				    // The locii keys are only read here to print a message and don't affect the
				    // saved selection.
				    int locii=PlayerPrefs.GetInt("locii");	
				    if(locii==2)
				    {
				    print("good");

				    }
			    break;

			    case "Horse3":
			    int locii1=PlayerPrefs.GetInt("locii1");	
			    if(locii1==2)
			    {
			    print("good1");

			    }
			    PlayerPrefs.SetInt("SelectedAnimal",2);
			    break;

			    case "Horse4":
			    int locii2=PlayerPrefs.GetInt("locii2");	
			    if(locii2==2)
			    {
			    print("good1");

			    }
			    PlayerPrefs.SetInt("SelectedAnimal",3);
			    break;

			    default:
				    PlayerPrefs.SetInt("SelectedAnimal",0);
			    break;
			    }
		    }
		    else
			    {
			    selectAnimal[i].SetActive(false);
			    }
	    }

	    // LateUpdate follows this transform from the same frame onward.
	    target =selectAnimal[count].transform;   
	    }




}
