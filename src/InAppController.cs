/*
 * Handles in-app purchases. PurchaseProduct starts a purchase, either through OpenIABTest or, in
 * testing mode, by scheduling DummyPurchase after a delay. OnPurchaseSuccessful then credits coins
 * or unlocks all themes, refreshes the current screen's GUI, records in PlayerPrefs that a
 * purchase happened and saves game settings. OnPurchaseFailed only clears the in-progress flag.
 */
using UnityEngine;

public class InAppController : MonoBehaviour {

	/// <summary>
	/// Set in Awake, so the last component to wake up becomes the shared instance.
	/// </summary>
	internal static InAppController instance;

	public static string coinPack1IAPIdentifier="com.casino.slots.house.fun.free.priderex.coinpack1";
	public static string coinPack2IAPIdentifier="com.casino.slots.house.fun.free.priderex.coinpack2";
	public static string coinPack3IAPIdentifier="com.casino.slots.house.fun.free.priderex.coinpack3";
	public static string coinPack4IAPIdentifier="com.casino.slots.house.fun.free.priderex.coinpack4";
	public static string coinPack5IAPIdentifier="com.casino.slots.house.fun.free.priderex.coinpack5";
	public static string specialPack1="com.casino.slots.house.fun.free.priderex.specialcoinpack1";
	public static string unlockAllThemeIdentifier="com.casino.slots.house.fun.free.priderex.unlockallthemes";

	bool purchaseUnderProcess=false;

	 public static int hasDoneIap;

	/// <summary>
	/// Stays true unless Game.isReadyForAppStore is true at Awake, which sends purchases to the
	/// real store.
	/// </summary>
	internal bool isTesting=true;
	/// <summary>
	/// Seconds DummyPurchase waits after PurchaseProduct in testing mode.
	/// </summary>
	float dummyTestingTime=3;
	string currentDummyIdentifier=string.Empty;

	void Awake () {
		instance=this;
		if(Game.isReadyForAppStore==true) {
			isTesting=false;
		}
		else {
			print("Purchased Enable");
		}	

	}

	void Start () {

		// Falls back to the current static value when the key has never been saved.
		hasDoneIap = PlayerPrefs.GetInt ("Has Done IAP", hasDoneIap);

	}

	
	internal void OnPurchaseSuccessful(string productIdentifier,string receipt,int quantity) {
		
		// An identifier matching none of these branches still goes on to the GUI refresh, flag and
		// save below.
		if(productIdentifier==unlockAllThemeIdentifier) {
			Game.isAllThemeUnlocked=1;			
		}
		else if(productIdentifier==coinPack1IAPIdentifier) {
			Game.noOfCoinsLeft+=10000;
		}
		else if(productIdentifier==coinPack2IAPIdentifier) {
			Game.noOfCoinsLeft+=30000;
		}
		else if(productIdentifier==coinPack3IAPIdentifier) {
			Game.noOfCoinsLeft+=80000;
		}
		else if(productIdentifier==coinPack4IAPIdentifier) {
			Game.noOfCoinsLeft+=250000;
		}
		else if(productIdentifier==coinPack5IAPIdentifier) {
			Game.noOfCoinsLeft+=550000;
		}

		UpdateGUI();
		hasDoneIap = 1;
		PlayerPrefs.SetInt ("Has Done IAP", hasDoneIap);
		
		Game.SaveGameSettings();
		purchaseUnderProcess=false;
		if(isTesting) {
			print("Dummy Purchase : "+currentDummyIdentifier+" Successful");
		}				
		
		// The current scene is reloaded only for the theme unlock, and only after settings are
		// saved.
		if(productIdentifier==unlockAllThemeIdentifier) {
			Application.LoadLevel(Application.loadedLevel);
		}
	}
	
	internal void UpdateGUI() {
		
		// Chooses which screen's GUI to refresh by the loaded scene's name.
		if(Application.loadedLevelName=="Main Menu") {
			Debug.Log ("hackyhack: call lobby");
			MainScreen.instance.UpdateGUI();
		}
		
		else {
			GUIManager.instance.UpdateGUI();
		}
				
	}
	
	internal void OnPurchaseFailed(string error) {
		Debug.Log("purchase failed with error: "+error);
		
		purchaseUnderProcess=false;
	}
	
	void DummyPurchase() {
		OnPurchaseSuccessful(currentDummyIdentifier,string.Empty,1);
	}
	
	public void PurchaseProduct(string productIdentifier) {
		Debug.Log("hackyhack: PurchaseProduct function");
		Debug.Log("hackyhack: productid :" + productIdentifier);
		purchaseUnderProcess=true;
		if(isTesting) {

			currentDummyIdentifier=productIdentifier;
			// DummyPurchase runs after dummyTestingTime and passes the stored identifier to
			// OnPurchaseSuccessful with an empty receipt.
			Invoke("DummyPurchase",dummyTestingTime);							
		}
		else {
			OpenIABTest.instance.PurchaseProduct(productIdentifier);
		}		
	}
	
	void RemoveActivityView() {

	}

}
