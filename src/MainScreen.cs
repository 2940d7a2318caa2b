/*
 * Same as GUIManager: Awake publishes the instance, and UpdateGUI copies the coin count into text.
 */
using UnityEngine;

public class MainScreen : MonoBehaviour {

	internal static MainScreen instance;

	internal string coinsText;

	void Awake () {
		instance=this;
	}

	internal void UpdateGUI() {
		coinsText=Game.noOfCoinsLeft.ToString();
	}
}
