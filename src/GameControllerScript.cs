/*
 * Game-wide state machine: Awake activates gameState[0], and setGameState switches to the array
 * entry at the given index.
 */
using UnityEngine;

public class GameControllerScript : StateMachine 
{
	[SerializeField] 
	public GameObject[] gameState;
	public static GameControllerScript Instance;
	void Awake()
	{
		SetState(gameState[0]);
	}
	
	// Use this for initialization
	void Start () 
	{
		// Instance stays null until this Start runs, even though the first state is already set in
		// Awake.
		Instance = this;
	}
	public void setGameState(int _index)
	{
		SetState(gameState[_index]);
	}
}
