/*
 * Each right mouse click saves a numbered screenshot, scaled by quality, then logs a name made
 * from the project folder, current time and counter.
 */
using UnityEngine;

public class ScreenShot : MonoBehaviour 
{
	public static int s = 1;
	public int quality = 4;
	
	void Start () 
	{
	
	}
	
	// Update is called once per frame
	void Update () 
	{
		System.DateTime d = System.DateTime.Now;
		
		string format = "ddMMMyyyy HH:mm ";	
		
		if (Input.GetMouseButtonDown(1))
        {
			Application.CaptureScreenshot("Screenshot" + s + ".png", quality);
			print("Screenshot_"+ GetProjectName() + "_" + d.ToString(format) + "_" + s + ".png Saved");
			s++;
		}
	}
	
	/// <summary>
	/// In the editor dataPath ends with /Assets, so the second-to-last segment is the project
	/// folder.
	/// </summary>
	public string GetProjectName() 
	{
        string[] s = Application.dataPath.Split('/');
        return s[s.Length - 2];
    }
}
