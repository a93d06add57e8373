/*
 * Starting from count 0, each setspeed call alternately enables and disables the attached Arcade
 * component, resetting count after disabling.
 */
using UnityEngine;

public class NewBehaviourScript1 : MonoBehaviour {

	public int count;
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
	
	}
    
   
	public void setspeed()
	 {

		 count++;
		 if (count==1)
		 {
			 gameObject.GetComponent<Arcade>().enabled=true;
		 }

		 if (count==2)
		 {
			 gameObject.GetComponent<Arcade>().enabled=false;
			 count=0;
		 }
		
	    }
}
