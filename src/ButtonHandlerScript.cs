/*
 * Abstract component base holding an array of clickable GameObjects for derived handlers.
 */
using UnityEngine;

public abstract class ButtonHandlerScript : MonoBehaviour 
{
	public GameObject[] onClickedObject;
}
