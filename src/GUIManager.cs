/*
 * Awake publishes the instance statically; UpdateGUI copies the static coin count into coinsText.
 */
using UnityEngine;

public class GUIManager : MonoBehaviour {

	internal static GUIManager instance;

	internal string coinsText;

	void Awake () {
		instance=this;
	}

	internal void UpdateGUI() {
		coinsText=Game.noOfCoinsLeft.ToString();
	}
}
