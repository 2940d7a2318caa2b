/*
 * Holds game state in statics; SaveGameSettings writes the coins and the theme flag to
 * PlayerPrefs, and nothing else.
 */
using UnityEngine;

public static class Game {

	public static bool isReadyForAppStore=true;
	public static int isAllThemeUnlocked;
	public static int noOfCoinsLeft;

	internal static void SaveGameSettings() {
		PlayerPrefs.SetInt("No Of Coins Left",noOfCoinsLeft);
		PlayerPrefs.SetInt("Is All Theme Unlocked",isAllThemeUnlocked);
	}
}
