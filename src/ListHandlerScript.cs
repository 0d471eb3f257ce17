/*
 * Builds the order in which sprites are shown. Start splits sprite indices into shuffled flyer and
 * non-flyer lists. CreateFinalListArcade turns a random pattern of runs of ones and zeros into 64
 * sprite indices, drawing from those lists. Persistent cursors carry over between calls.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Linq;
/// <summary>
/// Data for one sprite. Start treats canFly equal to 1 as a flyer and any other value as a
/// non-flyer.
/// </summary>
[System.Serializable]
public class SpriteHandler
{
	public Sprite sprites;
	public int canFly;
	public string description;
	public Color colorToApplyArray;
}
public class ListHandlerScript : MonoBehaviour 
{	
	public SpriteHandler[] spriteHandlerObj;
	public List<int> CanFlySpriteIndexList;
	public List<int> CanNotFlySpriteIndexList;
	public List<int> finalList;
	public List<int> helperlList;

	public List<int> finalRaceList;
	public List<int> _raceList;
	public int raceLength;
	
	public float timeAttackTime;

	public int CanFlySpriteIndex;
	public int CanNotFlySpriteIndex;
	void Awake()
	{
		Application.targetFrameRate = 60;
		finalList.Clear();
		helperlList.Clear();
		finalRaceList.Clear();
		_raceList.Clear();
	}
	void Start()
	{
		for(int i = 0; i < spriteHandlerObj.Length; i ++)
		{
			if(spriteHandlerObj[i].canFly == 1)
			{
				CanFlySpriteIndexList.Add(i);
				// Ordering by a random key shuffles the list. It is reshuffled after each add, so only
				// the final order matters.
				CanFlySpriteIndexList = CanFlySpriteIndexList.OrderBy(index => Random.value).ToList();
			}
			else
			{
				CanNotFlySpriteIndexList.Add(i);
				CanNotFlySpriteIndexList = CanNotFlySpriteIndexList.OrderBy(index => Random.value).ToList();
			}
		}
	}
	public void CreateFinalListArcade()
	{
		finalList.Clear();
		helperlList.Clear();

		// Each of 40 rounds adds 1–6 ones, then 1–2 zeros, because the int Random.Range excludes
		// its max. helperlList therefore holds 80–320 entries, so the 64 reads below always stay
		// in range.
		for(int i = 0; i < 40; i++)
		{
			int r = Random.Range(1,7);
			int r1 = Random.Range(1,3);
			for(int j = 0; j < r; j++)
			{
				helperlList.Add(1);
			}
			for(int k = 0; k < r1; k++)
			{
				helperlList.Add(0);
			}
		}
		for(int i = 0; i < 64; i++)
		{
			if(helperlList[i] == 1)
			{
				// The cursor advances before reading and wraps to 0 after the last index, so with
				// 3 entries it reads 1,2,0,1… across calls. Both lists must be non-empty, because
				// every pattern has ones and zeros.
				if(CanFlySpriteIndex >= (CanFlySpriteIndexList.Count-1))
				{
					CanFlySpriteIndex = 0;
				}
				else
				{
					CanFlySpriteIndex += 1;
				}
				finalList.Add(CanFlySpriteIndexList[CanFlySpriteIndex]);
			}
			else
			{
				if(CanNotFlySpriteIndex >= (CanNotFlySpriteIndexList.Count-1))
				{
					CanNotFlySpriteIndex = 0;
				}
				else
				{
					CanNotFlySpriteIndex += 1;
				}
				finalList.Add(CanNotFlySpriteIndexList[CanNotFlySpriteIndex]);
			}
		}
	}
	/// <summary>
	/// Builds a fresh arcade list, then copies its 64 entries into finalRaceList.
	/// </summary>
	public void CreateFinalListRace()
	{
		CreateFinalListArcade();
		finalRaceList.Clear();
		for(int i = 0; i < 64; i++)
		{
			finalRaceList.Add(finalList[i]);
		}
	}
	/// <summary>
	/// Needs a GameControllerScript on this same GameObject. Pausing the app while it is in
	/// gameState[1] switches it to state 3.
	/// </summary>
	void OnApplicationPause(bool _pauseStatus)
	{
		if(_pauseStatus && gameObject.GetComponent<GameControllerScript>()._activeState == gameObject.GetComponent<GameControllerScript>().gameState[1])
		{
			GameControllerScript.Instance.setGameState(3);
		}
	}
}
