using UnityEngine;

/// <summary>
/// Keeps exactly one child GameObject active as the current state.
/// </summary>
public class StateMachine : MonoBehaviour
{
	public GameObject _activeState;

	//
	// Unity Methods
	//

	protected virtual void OnEnable()
	{
		SetState(_activeState);
	}
	
	//
	// Public Methods
	//

	public void SetStateNoDupe(GameObject targetState)
	{
		if (_activeState == targetState)
		{
			return;
		}
		
		SetState(targetState);
	}

	public virtual void SetState(GameObject targetState)
	{
		// An invalid target is logged but still applied, and every child is deactivated.
		if (!IsValidState(targetState))
		{
			Debug.LogError("Incorrect use of SetState. Input parameter must be a child of the State Machine", this);
		}

		// Loops through every State in the machine, sets them to deactive
		foreach (Transform state in transform)
		{
			state.gameObject.SetActive(false);
		}
		
		// Sets the input to the active State
		_activeState = targetState;

		// Switches Active State to On 
		if (targetState != null)
		{
			targetState.SetActive(true);
		}
	}

	public bool IsValidState(GameObject targetState)
	{
		// Null counts as valid and leaves every state inactive.
		bool isValid = (targetState == null);

		foreach (Transform tr in transform)
		{
			isValid = isValid || (tr.gameObject == targetState);
		}
		return isValid;
	}
}
