using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.Loader;
using com.platoevolved.inappbilling;
using UnityEngine;
using Xunit;

/// <summary>The store and the ad plug-in's wrapper.</summary>
public class StoreTests
{
	/// <summary>
	/// The owned list is static and outlives a test, so each test begins with nothing bought.
	/// </summary>
	public StoreTests() => UnityAndroidInterface.owned.Clear();

	/// <summary>
	/// The receiver is looked up by name on each use, so it finds the current scene's object after
	/// a restart.
	/// </summary>
	static UnityGameObjectReceiver Receiver => GameObject.Find("UnityGameObjectReceiver").GetComponent<UnityGameObjectReceiver>();
	static string PurchaseFile => Path.Combine(Application.persistentDataPath, "utilityfile.spintops");

	[Fact]
	public void PurchasesAreRestoredKeptAndBillingStartsAndStopsOnce()
	{
		UnityAndroidInterface.owned.Add("spintops.full");
		Play.Start<IAP>();
		// One frame lets the scene start billing before the store screen opens.
		string output = Play.Output(() => Play.Do("frames 1", "click Remove Ads + Support Dev"));
		Assert.True(AndroidPurchases.HasPurchased("spintops.full"));
		Assert.Equal(7, PlayerPrefs.GetInt("tmp"));
		Assert.True(File.Exists(PurchaseFile));
		// Billing must start exactly once, not once per screen or frame.
		Assert.Single(output.Split('\n'), line => line.Trim() == "StartInAppBilling");
		output = Play.Output(() => Play.Do("click Back", "frames 1"));
		Assert.Single(output.Split('\n'), line => line.Trim() == "StopInAppBilling");
	}

	[Fact]
	public void AnOwnedPurchaseIsKeptOnceAndReadBackFromItsFile()
	{
		// The same data folder is passed to both starts, so the second run can read the file the
		// first one wrote.
		string data = Play.NewData();
		UnityAndroidInterface.owned.Add("spintops.full");
		Play.Start<IAP>(data);
		Play.Do("frames 1", "click Remove Ads + Support Dev", "click Restore");
		Assert.Single(AndroidPurchases.Instance.PurchaseInfos);
		// With nothing owned now, the purchase found below can only come from the file.
		UnityAndroidInterface.owned.Clear();
		Play.Start<IAP>(data);
		Play.Do("frames 1");
		Assert.Equal("spintops.full", AndroidPurchases.Instance.PurchaseInfos.Single().productId);
		Assert.Equal(7, PlayerPrefs.GetInt("tmp"));
		// An empty log means the second run shows no restore messages.
		Assert.Equal("", Receiver.logInfo);
	}

	[Fact]
	public void LoadStartKeepsTheMarkerOnlyWithAReadableFile()
	{
		UnityAndroidInterface.owned.Add("spintops.full");
		Play.Start<IAP>();
		Play.Do("frames 1");
		// The marker is removed, so only LoadStart can bring the 7 back from the file.
		PlayerPrefs.DeleteKey("tmp");
		AndroidPurchases.LoadStart();
		Assert.Equal(7, PlayerPrefs.GetInt("tmp"));
		// Unreadable file content must clear the marker and the purchase.
		File.WriteAllText(PurchaseFile, "not a purchase record");
		AndroidPurchases.LoadStart();
		Assert.Equal(0, PlayerPrefs.GetInt("tmp"));
		Assert.False(AndroidPurchases.HasPurchased());
	}

	[Fact]
	public void StoreScreenAnswersUnpaidAndGoesBack()
	{
		Play.Start<IAP>();
		Play.Do("frames 1", "click Remove Ads + Support Dev", "click Test Purchase", "click Restore");
		// Each message ends with a newline; four messages, in click order, with nothing bought.
		Assert.Equal("restore: nothing bought\nspintops.full: not bought\nandroid.test.purchased: not bought\nrestore: nothing bought\n", Receiver.logInfo);
		Assert.Contains("label " + Receiver.logInfo, Player.shown);
		Assert.Equal("label Info:", Player.shown[3]);
		Assert.Equal(0, PlayerPrefs.GetInt("tmp") + PlayerPrefs.GetInt("AttackState"));
		Assert.False(File.Exists(PurchaseFile));
		Play.Do("click Back");
		// Back loads exactly one level.
		Assert.Equal("level mainmenu2", Player.log.Single());
	}

	[Fact]
	public void StoreListOffersTheUnboughtItemsAndGoesBack()
	{
		Play.Start<Demo>();
		Play.Do("frames 1", "click spintops.full", "click Restore Purchases");
		Assert.Equal("window In-App Purchase Store", Player.shown[0]);
		Assert.Contains("button spintops.full", Player.shown);
		Assert.Equal("label Log Info:", Player.shown[Player.shown.IndexOf("button Restore Purchases") + 1]);
		Assert.EndsWith("spintops.full: not bought\nrestore: nothing bought\n", Receiver.logInfo);
		Play.Do("click Back");
		Assert.Equal("level mainmenu2", Player.log.Single());
		// A new start clears the level log, so Single holds again after Escape.
		Play.Start<Demo>();
		Play.Do("key Escape");
		Assert.Equal("level mainmenu2", Player.log.Single());
	}

	[Fact]
	public void StoreListDisablesABoughtItem()
	{
		UnityAndroidInterface.owned.Add("spintops.full");
		Play.Start<Demo>();
		Play.Do("frames 1", "click spintops.full");
		Assert.Contains("button (disabled) spintops.full", Player.shown);
		Assert.Single(AndroidPurchases.Instance.PurchaseInfos);
	}

	[Fact]
	public void StoreListScrollsWithASwipeAndGlidesSlowingDown()
	{
		Demo store = Play.Start<Demo>();
		// A 200-pixel drag from y 100 to y 300 scrolls the list down.
		Play.Do("frames 1", "drag 400 100 400 300");
		float released = store.scrollPosition.y;
		Play.Do("frames 10");
		float early = store.scrollPosition.y - released;
		Play.Do("frames 10");
		float late = store.scrollPosition.y - released - early;
		// Both 10-frame gains are positive and the second is smaller, so the list keeps moving
		// after release but slows.
		Assert.True(released > 0 && late > 0 && late < early, $"{released} {early} {late}");
	}

	[Fact]
	public void AdButtonsReachThePlugInOnAndroidOnly()
	{
		Play.Start<PontiflexUIManager>();
		string output = Play.Output(() => Play.Do("click Start Registration or Ads", "click Start Multi Offer Screen", "click Clear Registration Storage"));
		Assert.Equal("ads: startRegistrationOrMultiOfferActivity\nads: startMultiOfferActivity\nads: clearRegistrationStorage\n", output.Replace("\r", ""));
		// Outside Android the ad buttons write nothing.
		Application.platform = RuntimePlatform.WindowsEditor;
		Assert.Empty(Play.Output(() => Play.Do("click Start Multi Offer Screen")));
		// A fresh copy of the game, in the editor from the start: the first call reaches its guard.
		AssemblyLoadContext editor = new AssemblyLoadContext("editor", true);
		Assembly game = editor.LoadFromAssemblyPath(typeof(PontiflexAndroid).Assembly.Location);
		// The new context has its own copies of the types, so the platform field is set by
		// reflection, with the enum value converted from its integer.
		game.GetType("UnityEngine.Application").GetField("platform").SetValue(null, Enum.ToObject(game.GetType("UnityEngine.RuntimePlatform"), (int)RuntimePlatform.WindowsEditor));
		game.GetType("PontiflexAndroid").GetMethod("startMultiOfferActivity").Invoke(null, null);
		// The context is collectible, so unloading drops the extra copy.
		editor.Unload();
	}
}
