/*
 * Draws a centred IMGUI store page that loads stored purchases at start and stops the billing
 * service when the object is destroyed. It offers buttons to restore purchases, buy
 * "spintops.full", make a test purchase and return to the main menu, along with the receiver's log
 * text. After a purchase button sends its request, the handler scans the records already in
 * AndroidPurchases and sets PlayerPrefs flags for the products it finds there.
 */
using UnityEngine;

public class IAP : MonoBehaviour
{
    public GUISkin skin;

	public IAP(){
	}
	
	// Use this for initialization
	void Start () {
			 AndroidPurchases.Load();

	}
	
    // stop billing service on exit
    // this is for in-app purchase
    void OnDestroy()
    {
        AndroidPurchases.StopInAppBilling();
    }
	
	void OnGUI(){

        if (skin != null)
        {
            GUI.skin = skin;

        }
		// On a 1400x800 screen this makes the area about 1000x727, with its top-left corner at
		// about (200, 36).
		BeginPage(Screen.width/1.4f, Screen.height /1.1f);
		
		if(GUILayout.Button("Restore", new GUILayoutOption[] { GUILayout.Width (320), GUILayout.Height (50)}))
		{
			AndroidPurchases.RestoreTransactions();
		}
		
		
		if(GUILayout.Button ("Remove Ads + Support Dev", new GUILayoutOption[] { GUILayout.Width (320), GUILayout.Height (50)}))
		{
			
            AndroidPurchases.PurchaseItem("spintops.full");
        	
            // This scan sees only records already in the list when the click is handled; a product
            // bought earlier sets its flag here.
            foreach(PurchaseInfo purchaseInfo in AndroidPurchases.Instance.PurchaseInfos){
                if (purchaseInfo.productId == "spintops.full")
                {
                    PlayerPrefs.SetInt("tmp", 7);
                    print("bought");
                }

                if (purchaseInfo.productId == "android.test.purchased")
                {
                    PlayerPrefs.SetInt("AttackState", 1);
                    print("bought");
                }
            }
            
		}

        if (GUILayout.Button("Test Purchase", new GUILayoutOption[] { GUILayout.Width(320), GUILayout.Height(50) }))
        {

            AndroidPurchases.PurchaseItem("android.test.purchased");

            foreach (PurchaseInfo purchaseInfo in AndroidPurchases.Instance.PurchaseInfos)
            {
                if (purchaseInfo.productId == "spintops.full")
                {
                    PlayerPrefs.SetInt("tmp", 7);
                    print("bought");
                }

                if (purchaseInfo.productId == "android.test.purchased")
                {
                    PlayerPrefs.SetInt("AttackState", 1);
                    print("bought");
                }
            }

        }


        // Turns controls back on whatever state earlier GUI code left, so the log and Back button
        // stay usable.
        GUI.enabled = true;
		
		GUILayout.Label("Info:");
		GUILayout.Label(AndroidPurchases.LogInfo());


		if(GUILayout.Button("Back", new GUILayoutOption[]{GUILayout.Width (320), GUILayout.Height (50)}))
		{
			Application.LoadLevel ("mainmenu2");	
		}
		
		// Closes the area opened by BeginPage; the two calls must pair on every OnGUI pass.
		EndPage();	
	}
	
	
	/// <summary>
	/// Calls the Java PurchaseItem directly, without the StartInAppBilling step that
	/// AndroidPurchases.PurchaseItem performs first.
	/// </summary>
	void PurchaseItem(string productID){
		Debug.Log("ANDROID - PurchaseItem");
		AndroidJavaClass AndroidActivityClass = new AndroidJavaClass("com.platoevolved.inappbilling.UnityAndroidInterface");
		AndroidActivityClass.CallStatic("PurchaseItem", productID);	
	}
	

    /// <summary>
    /// Centres an area of the given size by splitting the leftover screen space evenly on each
    /// side.
    /// </summary>
    void BeginPage(float width, float height)
    {

		GUILayout.BeginArea(new Rect((Screen.width - width )/ 2, (Screen.height - height)/ 2, width, height));	
	}
	
	void EndPage(){
		GUILayout.EndArea();
	}
	
}
