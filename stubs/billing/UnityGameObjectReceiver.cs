// Stand-in for the in-app billing plug-in's receiving side, the component on the object
// "UnityGameObjectReceiver" that takes each answer of the billing side.
using UnityEngine;

public class UnityGameObjectReceiver : MonoBehaviour
{
	/// <summary>One line for each answer of the billing side.</summary>
	public string logInfo = "";

	/// <summary>Logs the answer and hands its purchase, if any, to AndroidPurchases.</summary>
	public void Answer(string line, PurchaseInfo purchase)
	{
		logInfo += line + "\n";
		AndroidPurchases.UpdatePurchase(purchase);
	}
}
