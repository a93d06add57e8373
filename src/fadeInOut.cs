/*
 * Every frame this sets the sprite to white with alpha bouncing between 0 and max, faster as speed
 * grows.
 */
using UnityEngine;

public class fadeInOut : MonoBehaviour
{
	public UISprite sprite;
	public float max = 1f;
	public float speed = 5f;
	
	void Start () {


		
	}

	void Update () {
		sprite.color = new Color(1f, 1f, 1f, Mathf.PingPong(Time.time*speed, max));

			}
}
