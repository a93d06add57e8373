using UnityEngine;

public class fade : MonoBehaviour {

	public UIPanel MyMenuGroup; // contains Buttons and Sprites

	/// <summary>
	/// These flags are static, so every fade instance shares them.
	/// </summary>
	public static bool fadeIn;
	public static bool fadeInnn;
	public static bool Fadeout;
	public static bool fadeoutMenu;
	public static bool FadeINMenu;
	// Use this for initialization
	void Start () {
		fadeInnn=true;
	}
	
	// Update is called once per frame
	void Update () {




	    if (fadeoutMenu  )
		{
			// Alpha falls by one per second, so a fully visible menu fades in one second.
			MyMenuGroup.alpha=MyMenuGroup.alpha - Time.deltaTime ;
			if(MyMenuGroup.alpha<=0.0f)
			{
				// Clamping to 0 and clearing the flag stop the fade from repeating.
				MyMenuGroup.alpha=0.0f ;
				fadeoutMenu=false;

			}
		}
		

	}
}
