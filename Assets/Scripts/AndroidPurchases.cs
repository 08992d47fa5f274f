/*
 * Keeps the record of completed in-app purchases for the Android build and passes purchase
 * requests to a Java billing class through AndroidJavaClass. A lazily created singleton holds a
 * list of PurchaseInfo records. Load or LoadStart replace that list from an XML file in persistent
 * storage, UpdatePurchase appends PURCHASED records and rewrites the file, and the HasPurchased
 * checks read the list. For the "spintops.full" product, each of those three entry points sets the
 * PlayerPrefs key "tmp" to 7. Purchase and restore requests first start the billing service, which
 * a static flag lets start only once.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.Xml;
using System.IO;
using System.Runtime.Serialization;

public class AndroidPurchases : ISerializable
{
    private static AndroidPurchases instance;

    /// <summary>
    /// Exposed through the public PurchaseInfos property, which is what XmlSerializer writes to and
    /// reads from the file.
    /// </summary>
    private List<PurchaseInfo> _purchaseinfos;
    static UnityGameObjectReceiver unitygameobjectreceiver;

	/// <summary>
	/// Runs both for the Instance getter and when XmlSerializer deserializes. Each run looks up a
	/// GameObject named UnityGameObjectReceiver and overwrites the shared static receiver, so the
	/// scene must contain that object with its component.
	/// </summary>
	public AndroidPurchases()
	{
		_purchaseinfos = new List<PurchaseInfo>();

        unitygameobjectreceiver = GameObject.Find("UnityGameObjectReceiver").GetComponent<UnityGameObjectReceiver>();
	}

    private static string publickey =
    "YOUR_GOOGLE_PLAY_LICENSE_PUBLIC_KEY";

    static string[] purchasableitems = new string[]{
        "spintops.full"
    };


	static string purchasefilename = "utilityfile.spintops";
    static bool started;

	/// <summary>
	/// When Load or LoadStart have left instance null, this creates one with an empty purchase
	/// list.
	/// </summary>
	public static AndroidPurchases Instance
	{
		get {
			if ( instance == null ){
				instance = new AndroidPurchases();
			}
			return instance;
		}
	}


    public static string[] PurchasableItems
    {
        get { return purchasableitems; }
    }

	public List<PurchaseInfo> PurchaseInfos {
		get {
			return _purchaseinfos;
		}
		set {
			_purchaseinfos = value;
		}
	}

	public static void UpdatePurchase(PurchaseInfo purchaseInfo)
	{
		if(purchaseInfo == null){
			return;
		}
		
		Debug.Log("OrderID:" + purchaseInfo.orderId + " productId:" + purchaseInfo.productId +
			" purchaseState:" + purchaseInfo.purchaseState);
			
		// Only PURCHASED records are kept; other states are just logged. Contains relies on
		// PurchaseInfo's equality, so a record already held is neither added nor saved a second
		// time.
		if(purchaseInfo.purchaseState == "PURCHASED" && !Instance.PurchaseInfos.Contains(purchaseInfo)){
            Instance.PurchaseInfos.Add(purchaseInfo);
            if (purchaseInfo.productId == "spintops.full")
            {
                PlayerPrefs.SetInt("tmp", 7);
            }
    		Save();   
		}
	}

    /// <summary>
    /// True when any record is held, whatever its product.
    /// </summary>
    public static bool HasPurchased()
    {
        return !(Instance.PurchaseInfos.Count == 0);
    }


    public static bool HasPurchased(string productid)
    {
		foreach(PurchaseInfo purchaseInfo in Instance.PurchaseInfos){
			if(purchaseInfo.productId == productid){
				return true;
			}
		}
		
		return false;
	}



	
	/// <summary>
	/// If the file is missing or unreadable, instance is left null. A restore request then goes to
	/// the store, and the Instance getter supplies an empty list, so the loop below does nothing on
	/// that call.
	/// </summary>
	public static void Load(){
		Debug.Log("Loading Purchases.");
		string filename = Application.persistentDataPath + "/" + purchasefilename;

		instance = DeSerializObject<AndroidPurchases>(filename);

		// if there is no purchase file, restore the purchases from the store
		if (instance == null) {
			RestoreTransactions();
		}

		foreach(PurchaseInfo purchaseInfo in Instance.PurchaseInfos){
			Debug.Log("Purchased: " + purchaseInfo.productId);
            if (purchaseInfo.productId == "spintops.full")
            {
                PlayerPrefs.SetInt("tmp", 7);
            }
		}
	}

    /// <summary>
    /// Works like Load, except that a missing or unreadable file clears "tmp" instead of asking the
    /// store to restore purchases.
    /// </summary>
    public static void LoadStart()
    {
        Debug.Log("Loading Purchases.");
        string filename = Application.persistentDataPath + "/" + purchasefilename;

        instance = DeSerializObject<AndroidPurchases>(filename);

        if (instance == null)
        {
            PlayerPrefs.DeleteKey("tmp");
        }

        foreach (PurchaseInfo purchaseInfo in Instance.PurchaseInfos)
        {
            Debug.Log("Purchased: " + purchaseInfo.productId);
            if (purchaseInfo.productId == "spintops.full")
            {
                PlayerPrefs.SetInt("tmp", 7);
            }
        }
    }
	
	/// <summary>
	/// Writes the whole singleton and replaces the file's previous contents.
	/// </summary>
	static void Save(){
		Debug.Log("Saving Purchases.");
		string filename = Application.persistentDataPath + "/" + purchasefilename;
		Debug.Log(filename);
		SerializeObject(filename, Instance);
	}
	
	public static void SerializeObject<T>(string filename, T data)
	{
		XmlSerializer xmlSerializer = new XmlSerializer(typeof(T));
		TextWriter textWrite = new StreamWriter(filename);
		xmlSerializer.Serialize(textWrite, data);
		textWrite.Close();
	}

	/// <summary>
	/// Any exception, such as a missing file or malformed XML, yields default(T), which is null for
	/// AndroidPurchases.
	/// </summary>
	public static T DeSerializObject<T>(string filename)
	{
		T objectOut = default(T);

		
		try
		{
			using (Stream reader = new FileStream(filename, FileMode.Open))
			{
				XmlSerializer xmlSerializer = new XmlSerializer(typeof(T));
				XmlReaderSettings settings = new XmlReaderSettings();
				// A null resolver stops the reader from fetching external resources that the
				// document references.
				settings.XmlResolver = null;
				using (XmlReader xmlReader = XmlReader.Create(reader, settings))
				{
					objectOut = (T)xmlSerializer.Deserialize(xmlReader);
				}
				
				reader.Close();
			}
		}
		catch
		{
			objectOut = default(T);
		}
		return objectOut;
	}
	

    public void GetObjectData(SerializationInfo info, StreamingContext ctxt)
    {
	}

    /// <summary>
    /// The started flag makes repeated calls start the Java service only once, until
    /// StopInAppBilling clears it.
    /// </summary>
    public static void StartInAppBilling()
    {
        if (!started)
        {
            started = true;
            Debug.Log("StartInAppBilling");
            AndroidJavaClass AndroidActivityClass = new AndroidJavaClass("com.platoevolved.inappbilling.UnityAndroidInterface");
            AndroidActivityClass.CallStatic("StartInAppBilling", publickey);
            
        }
	}
	
	/// <summary>
	/// The flag is cleared before the Java call, so a later start is still allowed even if the stop
	/// throws; such exceptions are logged and not rethrown.
	/// </summary>
	public static void StopInAppBilling()
	{
        if (started)
        {
            started = false;
            Debug.Log("StopInAppBilling");
            try
            {
                AndroidJavaClass AndroidActivityClass = new AndroidJavaClass("com.platoevolved.inappbilling.UnityAndroidInterface");
                AndroidActivityClass.CallStatic("StopInAppBilling");
            }
            catch (System.Exception ex)
            {
                Debug.Log(ex.Message);
            }
        }
	}
	
	/// <summary>
	/// Only sends the request. The purchase list changes later through UpdatePurchase, not here.
	/// </summary>
	public static void PurchaseItem(string productID)
	{
		StartInAppBilling();
		Debug.Log("ANDROID - PurchaseItem");
		AndroidJavaClass AndroidActivityClass = new AndroidJavaClass("com.platoevolved.inappbilling.UnityAndroidInterface");
		AndroidActivityClass.CallStatic("PurchaseItem", productID);
	}

    public static void RestoreTransactions()
    {
        StartInAppBilling();
        Debug.Log("ANDROID - RestoreTransactions");
        AndroidJavaClass AndroidActivityClass = new AndroidJavaClass("com.platoevolved.inappbilling.UnityAndroidInterface");
        AndroidActivityClass.CallStatic("RestoreTransactions");
    }
	
	/// <summary>
	/// Reads from the receiver found by the most recent constructor run.
	/// </summary>
	public static string LogInfo()
	{
        return unitygameobjectreceiver.logInfo;
	}
	
}
