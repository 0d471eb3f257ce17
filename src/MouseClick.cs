using UnityEngine;

/// <summary>
/// Routes a left click to the object under the pointer; the panels subscribe to OnClick in Awake.
/// </summary>
public class MouseClick : MonoBehaviour
{
	public static MouseClick Instance;
	public event System.Action<GameObject> OnClick;

	void Awake()
	{
		Instance = this;
	}

	void Update()
	{
		if(Input.GetMouseButtonDown(0))
		{
			Collider2D hit = Physics2D.OverlapPoint(Camera.main.ScreenToWorldPoint(Input.mousePosition));
			if(hit != null && OnClick != null)
			{
				OnClick(hit.gameObject);
			}
		}
	}
}
