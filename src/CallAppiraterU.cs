/*
 * Only on iPhone builds, calls the natively linked _StartLookup with a fixed service type and the
 * local domain, both at Start and on each CallAppirater call.
 */
using UnityEngine;
using System.Runtime.InteropServices;

public class CallAppiraterU : MonoBehaviour 
{
	/// <summary>
	/// The __Internal library name binds to native code statically linked into the iOS player.
	/// </summary>
	[DllImport("__Internal")]
	private static extern void _StartLookup(
		string service, string domain);
	// Use this for initialization

	void Start () 
	{
		if(Application.platform == RuntimePlatform.IPhonePlayer)
		{
			_StartLookup( "_daap._tcp", "local");
		}
	}
	
	public void CallAppirater()
	{
		if(Application.platform == RuntimePlatform.IPhonePlayer)
		{
			_StartLookup( "_daap._tcp", "local");
		}
	}
}
