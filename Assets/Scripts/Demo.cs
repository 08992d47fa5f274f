using UnityEngine;

public class Demo : MonoBehaviour
{

    public GUISkin skin;

    AudioClip clip;
    public GUIStyle rowSelectedStyle;

    // Scroll position of the list view
    public Vector2 scrollPosition;

    // The number of rows to display in the list view
    public float numRows;

    // The size of each row in the list view
    public Vector2 rowSize;

    // The margins between the window and the screen
    public Vector2 windowMargin;

    // The margins between the list view and the window
    public Vector2 listMargin;

    // The actual window rectangle
    Rect windowRect;


    private float originalWidth = 640;  // originalWidth the GUI was created at
    private float originalHeight = 360;   // originalHeight the GUI was created at
    private Vector2 scale;

    [Tooltip("In amount of pixels")]
    public int tune = 20000;

    [Tooltip("In pixel amount. When speed of movement is lower than this value, movement is stopped")]
    public float fStopThreshold = 1.0f;

    public float coef = 850;
    public float smoothcoef = 0.05f;

    private bool bTranslating = false;
    private Vector3 v3StartPos;
    private Vector3 v3LastPos;
    private Vector3 v3Delta;
    private float fStartTime;
    private float fResistanceFactor = 0.9f;
    private float scrollPositionL;
    private bool scrollable = true;
    private float scrh;

    // Use this for initialization
    void Start()
    {
        scrh = Screen.height;

        AndroidPurchases.Load();
        // calculate the number of rows based on the screensize at this point
        if(Screen.height > 800)
        {
            numRows = tune / (Screen.height + 32f); // old tablet
        }else
        {
            numRows = tune / (Screen.height + 380f);
        }

        // if screen size relates to 640x360 scale tach scale to 1. All another scaling done by code
        if (Screen.width > originalWidth) {

            scale.x = Screen.width / originalWidth; // set scale width
            scale.y = Screen.height / originalHeight; // and scale height
         
       } else { // else mark scaling variables to 1. 
            scale.x = 1.0f;
            scale.y = 1.0f;
        }

        // if width is huge - code for tablets
        if (Screen.width > 1020)
        {

            scale.x =1024 / originalWidth; // set scale width
            scale.y = 600 / originalHeight; // and scale height
         
       } 

    }

    // stop billing service on exit
    // this is for in-app purchase
    void OnDestroy()
    {
        AndroidPurchases.StopInAppBilling();
    }


    // And - exit to main menu by pressing "back"
    void Update()
    {
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            Application.LoadLevel("mainmenu2");
        }


        /////////////////////
        // Test start swipe//
        ////////////////////

        if(!scrollable){
            return;

        }
			

        if (Input.GetMouseButtonDown(0))
        {
            bTranslating = false;
            v3StartPos = Input.GetTouch(0).position;
            v3LastPos = v3StartPos;
            fStartTime = Time.time;
        }

        
		if (Input.GetMouseButtonUp(0))
		{
			v3Delta = Input.GetTouch(0).position;
			if(v3Delta==v3LastPos)
			{
				v3StartPos = v3Delta;
				fStartTime = Time.time;
			}
			v3Delta=(v3Delta-v3StartPos)/(Time.time-fStartTime);
			bTranslating = true;
		if(Mathf.Abs(v3Delta.y)<300)
			v3Delta.y=0;
		}

		if(Input.GetMouseButton(0))
		{
            Touch t = Input.GetTouch(0);
			Vector3 v3Pos=t.position;
			if(v3Delta==v3LastPos)
			{
				v3StartPos = Input.GetTouch(0).position;
				v3LastPos = v3StartPos;
				fStartTime = Time.time;
			}
            Vector2 v3Dist = v3Pos - v3LastPos;
            v3Dist.x = 0;
            v3Dist.y = v3Dist.y / scrh;
            scrollPosition.y += v3Dist.y * coef;
            scrollPositionL = scrollPosition.y;
            v3LastPos = v3Pos;

            }

        if(bTranslating && v3Delta.magnitude> 10.0f)
        {
            scrollPositionL += v3Delta.y * smoothcoef;
            v3Delta *= fResistanceFactor;

            // if speed is low, stop );
            if (v3Delta.magnitude < fStopThreshold) { bTranslating = false; }
        }


        // smooth it!
        if (!Input.GetMouseButton(0))
        {
            scrollPosition.y = Mathf.Lerp(scrollPosition.y, scrollPositionL, Time.deltaTime * 8);
        }



        ///////////////////
        // Test end swipe//
        //////////////////

    }

    void OnGUI()
    {
        GUI.skin = skin;
        // calculate window rectangle based on size of the screen
        windowRect = new Rect(windowMargin.x, windowMargin.y, Screen.width - 2 * windowMargin.x, Screen.height - 2 * windowMargin.y);
        GUI.Window(0, windowRect, DoWindow, "In-App Purchase Store");
    }

    // This function is called by the window
    void DoWindow(int windowID)
    {
        // calculate list view rectangle based on window rectangle
        Vector2 listSize = new Vector2(windowRect.width - 2 * listMargin.x, windowRect.height - 2 * listMargin.y);
        Rect listRect = new Rect(listMargin.x, listMargin.y, listSize.x, listSize.y);

        // create scroll view
       Rect contentRect = new Rect(0, 0, rowSize.x, numRows * rowSize.y);
        scrollPosition = GUI.BeginScrollView(listRect, scrollPosition, contentRect);

        GUI.contentColor = new Color(0f / 255.0f, 176.0f / 255.0f , 255.0f / 255.0f);
        GUILayout.Label("Tap 'spintops.full' button to open Google Play pop-up to purchase the 'Ad Free + Extra Content + Support Dev'-packet");

        GUI.contentColor = Color.white;

        foreach (string s in AndroidPurchases.PurchasableItems)
        {
            GUI.enabled = !AndroidPurchases.HasPurchased(s);

			if(GUILayout.Button(s, new GUILayoutOption[] { GUILayout.Width (240*scale.x), GUILayout.Height (32*scale.y)}))
            {
                AndroidPurchases.PurchaseItem(s);
                foreach (PurchaseInfo purchaseInfo in AndroidPurchases.Instance.PurchaseInfos)
                {
                    if (purchaseInfo.productId == "spintops.full")
                    {
                        PlayerPrefs.SetInt("tmp", 7);
                        print("bought");
                    }
                }

            }
            GUI.enabled = true;
        }

        GUI.contentColor = new Color(0f / 255.0f, 176.0f / 255.0f, 255.0f / 255.0f);
        GUILayout.Label("What you'll get currently with the purchase.");

        GUI.contentColor = Color.white;
        GUILayout.Label("* Remove start-up ads and banner ads");
        GUILayout.Label("* Unlock exclusive colorful new stadium: 'Marching Cubes'");
        GUILayout.Label("* Get a good feeling of supporting developer =)");
        GUILayout.Label("* Better performance");
        GUILayout.Label("* Nice badge in Main Menu");
        GUILayout.Label("* More exclusive content is coming with updates...");

        GUILayout.Label(string.Empty);

        GUILayout.Label("Tap 'Restore Purchases' if you have bought In-App Purchase but haven't got it for some reason, or you have deleted application data and the purchase hasn't been restored");
        if(GUILayout.Button("Restore Purchases", new GUILayoutOption[]{ GUILayout.Width (240*scale.x), GUILayout.Height (32*scale.y)}))
        {
	        AndroidPurchases.RestoreTransactions();
        }

        GUILayout.Label("Log Info:");
        GUILayout.Label(AndroidPurchases.LogInfo());


        if (GUILayout.Button("Back", new GUILayoutOption[] { GUILayout.Width (240*scale.x), GUILayout.Height (32*scale.y)}))
        {
            Application.LoadLevel("mainmenu2");
        }

        GUI.EndScrollView();
    }

    void PurchaseItem(string productID){
		Debug.Log("ANDROID - PurchaseItem");
		AndroidJavaClass AndroidActivityClass = new AndroidJavaClass("com.platoevolved.inappbilling.UnityAndroidInterface");
		AndroidActivityClass.CallStatic("PurchaseItem", productID);	
	}
	

    void BeginPage(float width, float height)
    {

        GUILayout.BeginArea(new Rect((Screen.width - width) / 2, (Screen.height - height) / 2, width, height));
    }

    void EndPage(){
		GUILayout.EndArea();
	}
	

}
