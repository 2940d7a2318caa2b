// Stand-in for the OpenIAB billing plug-in's script: every purchase comes back unpaid.
public class OpenIABTest {

	internal static OpenIABTest instance=new();

	internal void PurchaseProduct(string productIdentifier) {
		InAppController.instance.OnPurchaseFailed(productIdentifier+" not paid");
	}
}
