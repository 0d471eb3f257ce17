/*
 * When enabled, fades this object to full alpha over one second, then activates tick and
 * deactivates itself.
 */
using UnityEngine;

public class NullGameObjectScript : MonoBehaviour 
{
	public GameObject mainSpriteHandler;
	public GameObject tick;
	
	void Awake()
	{
	
	}
	/// <summary>
	/// iTween calls this by name through oncomplete.
	/// </summary>
	void EnableTick()
	{
		tick.SetActive(true);
		gameObject.SetActive(false);
	}
	void OnEnable () 
	{
		iTween.FadeTo(gameObject,iTween.Hash("a",1.0f,"time",1.00f,"easetype","linear","ignoretimescale",true,"oncomplete","EnableTick","oncompletetarget",gameObject));
	}
	void OnDisable()
	{
	}
}
