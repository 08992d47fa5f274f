// Stand-in for the in-app billing plug-in's Java side, which the scripts reach through
// AndroidJavaClass. There is no store here: it answers unpaid. A purchase comes back as not bought
// and a restore finds nothing, unless a test's own call has put the product into owned.
using System.Collections.Generic;
using UnityEngine;

namespace com.platoevolved.inappbilling
{
	public static class UnityAndroidInterface
	{
		/// <summary>The products the player owns. Only a test's own call adds to it.</summary>
		public static readonly HashSet<string> owned = new HashSet<string>();

		public static void StartInAppBilling(string key) => Debug.Log("billing: started");

		public static void StopInAppBilling() => Debug.Log("billing: stopped");

		public static void PurchaseItem(string productId) => Answer(productId, owned.Contains(productId) ? "PURCHASED" : "CANCELED");

		public static void RestoreTransactions()
		{
			if (owned.Count == 0) Receiver().Answer("restore: nothing bought", null);
			foreach (string productId in owned) Answer(productId, "PURCHASED");
		}

		static void Answer(string productId, string state) =>
			Receiver().Answer(productId + ": " + (state == "PURCHASED" ? "bought" : "not bought"), new PurchaseInfo { orderId = "order." + productId, productId = productId, purchaseState = state });

		static UnityGameObjectReceiver Receiver() => GameObject.Find("UnityGameObjectReceiver").GetComponent<UnityGameObjectReceiver>();
	}
}
