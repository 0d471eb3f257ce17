// Stand-in for the Chartboost ad SDK (ChartboostSDK), an ad service that is not rebuilt: there is no
// ad network here, so a cache request reports a failure to load, and a show request writes a line
// and reports the same failure.
using System;
using UnityEngine;

namespace ChartboostSDK
{
	public class CBLocation
	{
		public static readonly CBLocation Default = new CBLocation("Default");
		readonly string name;

		CBLocation(string name)
		{
			this.name = name;
		}

		public override string ToString()
		{
			return name;
		}
	}

	public enum CBImpressionError { NoAdFound }

	public static class Chartboost
	{
		public static event Action<CBLocation> didCacheInterstitial;
		public static event Action<CBLocation, CBImpressionError> didFailToLoadInterstitial;
		public static event Action<CBLocation> didDismissInterstitial;

		public static void cacheInterstitial(CBLocation location)
		{
			FailToLoad(location);
		}

		public static void showInterstitial(CBLocation location)
		{
			Engine.Write("interstitial requested at " + location + ": no ad network");
			FailToLoad(location);
		}

		static void FailToLoad(CBLocation location)
		{
			if (didFailToLoadInterstitial != null)
			{
				didFailToLoadInterstitial(location, CBImpressionError.NoAdFound);
			}
		}
	}
}
