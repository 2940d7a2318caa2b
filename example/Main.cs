/*
 * Wakes an InAppController and a MainScreen outside Unity, buys a coin pack and prints the coin
 * count.
 */
using System;
using System.Reflection;
using UnityEngine;

static class Program {

	internal static void Wake(params MonoBehaviour[] scripts) {
		// Every Awake runs before any Start; only non-public methods are found, and scripts
		// without one are skipped.
		foreach(string message in new[]{"Awake","Start"}) {
			foreach(MonoBehaviour script in scripts) {
				script.GetType().GetMethod(message,BindingFlags.Instance|BindingFlags.NonPublic)?.Invoke(script,null);
			}
		}
	}

	static void Main() {
		Application.loadedLevelName="Main Menu";
		InAppController controller=new InAppController();
		Wake(controller,new MainScreen());
		controller.PurchaseProduct(InAppController.coinPack1IAPIdentifier);
		Console.WriteLine("Coins: "+Game.noOfCoinsLeft);
	}
}
