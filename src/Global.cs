using GoogleMobileAds;
using GoogleMobileAds.Api;
using UnityEngine;
using GoogleMobileAds.Common;

/// <summary>
/// None is first, so it is the default value of a GameMode.
/// </summary>
public enum GameMode { None, Arcade, Race, TimeAttack }

public enum Swipe {Left, Right, Up, Down}

#pragma warning disable 618

internal class Global
{
}

#pragma warning restore 618
