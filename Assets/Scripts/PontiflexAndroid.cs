using UnityEngine;

public class PontiflexAndroid
{
	static AndroidJavaObject _plugin;
	
	
	/// <summary>
	/// Runs once before first use; creating AndroidJavaClass off Android throws, so the plugin is
	/// reached on Android only.
	/// </summary>
	static PontiflexAndroid()
	{
		if( Application.platform != RuntimePlatform.Android )
			return;

		using( var pluginClass = new AndroidJavaClass( "com.prime31.PontiflexPlugin" ) )
			_plugin = pluginClass.CallStatic<AndroidJavaObject>( "instance" );
	}


	public static void startRegistrationOrMultiOfferActivity()
	{
		// Keeps editor and non-Android builds from calling into the Java plugin.
		if( Application.platform != RuntimePlatform.Android )
			return;

		_plugin.Call( "startRegistrationOrMultiOfferActivity" );
	}


	public static void startMultiOfferActivity()
	{
		if( Application.platform != RuntimePlatform.Android )
			return;

		_plugin.Call( "startMultiOfferActivity" );
	}


	public static void clearRegistrationStorage()
	{
		if( Application.platform != RuntimePlatform.Android )
			return;

		_plugin.Call( "clearRegistrationStorage" );
	}

}
