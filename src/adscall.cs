/*
 * Caches and shows Chartboost interstitials at the default location; static flags record whether a
 * cache has finished and whether a show was asked for, with handlers added on enable and removed
 * on disable.
 */
using UnityEngine;
using ChartboostSDK;

#pragma warning disable 618

public class adscall : MonoBehaviour {
public static bool didfail = false	;
public static bool didcache;

	// Use this for initialization
void OnEnable () {
			Chartboost.cacheInterstitial (CBLocation.Default);
			Chartboost.didFailToLoadInterstitial += didFailToLoadInterstitial;
			Chartboost.didDismissInterstitial += didDismissInterstitial;
			Chartboost.didCacheInterstitial += didCacheInterstitial;

	}
void OnDisable () {
		Chartboost.didFailToLoadInterstitial -= didFailToLoadInterstitial;
		Chartboost.didDismissInterstitial -= didDismissInterstitial;
		Chartboost.didCacheInterstitial -= didCacheInterstitial;

	}
void Start () {


		}

void Update () {

	}
							
void didCacheInterstitial (CBLocation location) {
     	didcache = true;
						}

void didFailToLoadInterstitial (CBLocation location, CBImpressionError error)
{
						// Clears didfail only when a show was asked for and the stored play count
						// is a multiple of 4, e.g. 8 but not 6.
						if(didfail && ((PlayerPrefs.GetInt("Times Played"))%4==0))
						{						
							didfail = false;
						}
}

	void didDismissInterstitial (CBLocation location) {
	
	}
										
	public void CallChartboost ()
	{
						// Caches first only until a cache callback sets didcache, then shows
						// either way.
						if (!didcache) {
								Chartboost.cacheInterstitial (CBLocation.Default);		
						}
								Chartboost.showInterstitial (CBLocation.Default);	
						didfail = true;
										}
										
}
#pragma warning restore 618
