/*
 * Declares swipe directions and game states; panels cast GameStates to int when calling
 * setGameState.
 */
using GoogleMobileAds;
using GoogleMobileAds.Api;
using UnityEngine;
using GoogleMobileAds.Common;

public enum Swipe {Left, Right, Up, Down}

public enum GameStates {MainMenu = 0, InGame = 1}

#pragma warning disable 618

internal class Global
{
}

#pragma warning restore 618
