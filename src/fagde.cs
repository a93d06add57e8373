/*
 * While the static isFading flag is set, Update lowers the sprite's alpha from 1 toward 0 over
 * half a second. After that it clears the flag and calls StartAppear, which resets the timer.
 */
using UnityEngine;

public class fagde : MonoBehaviour {

	public static bool isFading = false;
	private const float timeItTakesToFade = .5f;
	public SpriteRenderer temp;
	private float currentTime;
	private bool isAppearing;
	public static bool isFadeLevel;

	private float time=2;

	float  fadeValue = 1f;
	void Start () 
	{
		
		temp=gameObject.GetComponent<SpriteRenderer>();
		
		
	}

	void Awake()
	{

	}
	// Update is called once per frame
	void Update () {
	  	
		if (isFading) 
		{
			currentTime += Time.deltaTime;
			
			if( currentTime <= timeItTakesToFade )
			{

			
				// Example: currentTime 0.25 gives alpha 1 − 0.25/0.5 = 0.5.
				fadeValue = 1f - ( currentTime / timeItTakesToFade );
				temp.color = new Color(0.1f, 0.1f, 0.1f, fadeValue);
			

			}
			else
			{
				isFading = false;
				StartAppear();
			}
		}
		
	}
	
	void StartFade()
	{
		currentTime = 0;
	}
	
	void StartAppear()
	{
		currentTime = 0;
		isAppearing = true;
	}
}
