using UnityEngine;

/// <summary>
/// One AudioSource per sound: 0 correct answer, 1 game over, 2 button click.
/// </summary>
public class AudioHandlerScript : MonoBehaviour
{
	public AudioSource[] audioSources;

	public void PlayAudio(int _index)
	{
		audioSources[_index].Play();
	}
}
