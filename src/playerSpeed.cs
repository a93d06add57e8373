/*
 * This holds a shared static health value that the static methods raise or lower by 5 or set to
 * 60. Start sets it to 100, and Update scales helthtxt's x to health/200.
 */
using UnityEngine;

public class playerSpeed : MonoBehaviour {

	public static float playerhlth;
	public GAMEStates states;
	public Transform helthtxt;
	public static bool isPlayer;
	private int i=0;
	// Use this for initialization
	void Start ()
	{ 
		isPlayer=false;
		playerhlth=100;			
	}

	void Awake()
	{
		isPlayer=true;
	}
	
	// Update is called once per frame
	void Update ()
	{
		if(isPlayer)
		{

			print("ok");
		}
		// Example: health 100 gives an x scale of 0.5.
		helthtxt.localScale= new Vector3(playerhlth/200,0.88f,1);
		}
	
	public static void sethealth()
	{
		playerhlth+=5;
	}

	public static void leshealth()
	{
		playerhlth-=5;
	}
	public static void leshealthq()
	{
		playerhlth=60;
	}
	}
