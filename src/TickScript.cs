/*
 * On enable, plays a sound for a correct answer and slides the cover 10 units right, ignoring time
 * scale, then calls ResumeTimeScale on mainSpriteHandler; disabling restores the cover's position.
 */
using UnityEngine;

public class TickScript : MonoBehaviour
{
	public GameObject tickCover;
	public Vector3 initialCoverPosition;
	public GameObject mainSpriteHandler;
	void Awake()
	{
		initialCoverPosition = tickCover.transform.position;
	}
	void OnEnable()
	{
		if(MainSpriteHandlerScript.answerCorrect)
			audio.Play();
		iTween.MoveBy(tickCover,iTween.Hash("x",10f,"time",1.5f,"easetype","linear","ignoretimescale",true,"oncomplete","ResumeTimeScale","oncompletetarget",mainSpriteHandler));
	}
	void OnDisable()
	{
		tickCover.transform.position = initialCoverPosition;
	}
}
