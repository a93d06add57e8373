using UnityEngine;

public class TexcherChange : MonoBehaviour {
	public Material dragonMat;
 public Texture [] Dragons;
	public int selectedDragon;
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () 
	{
		// This is read every frame, so the shared material follows the saved selection. An index
		// outside Dragons leaves the texture unchanged.
		selectedDragon=PlayerPrefs.GetInt("SelectedAnimal");
		for (int i=0;i<Dragons.Length;i++)
		{
		if (i==selectedDragon)
		
		dragonMat.mainTexture=Dragons[i];
		}

	}

	
}
