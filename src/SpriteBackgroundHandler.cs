using UnityEngine;

public class SpriteBackgroundHandler : MonoBehaviour
{
	// Use this for initialization
	void Start()
	{
		// Scale equals the screen size in pixels; a Vector2 leaves z scale at zero.
		transform.localScale = new Vector2(Screen.width, Screen.height);
	}
	
	// Update is called once per frame
	void Update()
	{
	
	}
}
