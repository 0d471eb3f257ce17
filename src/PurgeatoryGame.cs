using UnityEngine;

/// <summary>
/// Holds an experience count and defines no behaviour of its own.
/// </summary>
public class PurgeatoryGame : MonoBehaviour
{
	public int experience = 0;
	// Use this for initialization
	void Start ()
	{
	
	}
	
	// Update is called once per frame
	void Update ()
	{
	
	}
}
