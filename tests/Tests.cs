/*
 * Buys products through InAppController with isReadyForAppStore off and on, then checks coins, GUI
 * text, PlayerPrefs and console output. Game, PlayerPrefs and the static instances persist between
 * tests, so coin checks compare against counts read before buying.
 */
using System;
using System.IO;
using System.Threading;
using UnityEngine;
using Xunit;

public class Tests {

	/// <summary>
	/// Milliseconds slept after each purchase before asserting, so delayed work has time to finish.
	/// </summary>
	const int pastDummyTestingTime=5000;

	StringWriter log=new StringWriter();

	public Tests() {
		Console.SetOut(log);
	}

	[Fact]
	public void CoinPackBoughtInTestingModeIsGrantedShownSavedAndReadBack() {
		Game.isReadyForAppStore=false;
		Application.loadedLevelName="Main Menu";
		InAppController controller=new InAppController();
		Program.Wake(controller,new MainScreen());
		int coins=Game.noOfCoinsLeft;
		controller.PurchaseProduct(InAppController.coinPack3IAPIdentifier);
		Thread.Sleep(pastDummyTestingTime);
		Assert.Equal(coins+80000,Game.noOfCoinsLeft);
		Assert.Equal(Game.noOfCoinsLeft.ToString(),MainScreen.instance.coinsText);
		Assert.Equal(1,PlayerPrefs.GetInt("Has Done IAP",0));
		Assert.Equal(Game.noOfCoinsLeft,PlayerPrefs.GetInt("No Of Coins Left",0));
		// Clearing the flag and waking a fresh controller means the 1 must come from that
		// controller's Awake or Start.
		InAppController.hasDoneIap=0;
		Program.Wake(new InAppController());
		Assert.Equal(1,InAppController.hasDoneIap);
	}

	[Fact]
	public void UnlockAllThemesInALevelRefreshesItsGUIAndReloadsIt() {
		Game.isReadyForAppStore=false;
		Application.loadedLevelName="Level";
		Application.loadedLevel=2;
		InAppController controller=new InAppController();
		Program.Wake(controller,new GUIManager());
		controller.PurchaseProduct(InAppController.unlockAllThemeIdentifier);
		Thread.Sleep(pastDummyTestingTime);
		Assert.Equal(1,Game.isAllThemeUnlocked);
		Assert.Equal(Game.noOfCoinsLeft.ToString(),GUIManager.instance.coinsText);
		// The stub's LoadLevel logs this text, so the captured console shows that level 2 was
		// loaded again.
		Assert.Contains("Loading level 2",log.ToString());
	}

	[Fact]
	public void StorePurchaseComesBackUnpaidAndGrantsNothing() {
		Game.isReadyForAppStore=true;
		// PlayerPrefs is static, so an earlier test may have stored 1 here.
		PlayerPrefs.SetInt("Has Done IAP",0);
		InAppController controller=new InAppController();
		Program.Wake(controller);
		int coins=Game.noOfCoinsLeft;
		controller.PurchaseProduct(InAppController.coinPack1IAPIdentifier);
		Thread.Sleep(pastDummyTestingTime);
		Assert.Equal(coins,Game.noOfCoinsLeft);
		Assert.Equal(0,PlayerPrefs.GetInt("Has Done IAP",0));
		Assert.Contains("purchase failed with error: ",log.ToString());
	}
}
