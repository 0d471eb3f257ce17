/*
 * Sizes a TextMesh's characters and font from the main camera's view and the object's scale, at
 * start, whenever pixel height changes, and each editor frame outside play.
 */
using UnityEngine;
using System;

public class TextMeshSharpener : MonoBehaviour {
	private TextMesh textMesh;
	private float lastPixelHeight = -1;
	
	// Use this for initialization
	void Start () {
		textMesh = GetComponent<TextMesh> ();
		resize ();
	}
	
	// Update is called once per frame
	void Update () {
		if (Camera.main.pixelHeight != lastPixelHeight || Application.isEditor && !Application.isPlaying) {
			resize ();
		}
	}
	
	private void resize() {
		float pixelHeight = Camera.main.pixelHeight;
		float cameraSize = Camera.main.orthographicSize;
	    float charSize = (cameraSize * 2) / pixelHeight ;
		float effectiveFontSize = 128;
		textMesh.characterSize = charSize * Camera.main.orthographicSize / Math.Max(transform.localScale.x, transform.localScale.y);
		// Example: orthographic size 5, 1000 px height and scale 1 give characterSize 0.05 and
		// fontSize 2560.
		textMesh.fontSize = (int)Math.Round (effectiveFontSize / textMesh.characterSize) ;
		lastPixelHeight = pixelHeight;
	}
}
