using System;
using UnityEngine;

public class AdBuddizBinding
{
#if UNITY_ANDROID

	/// <summary>
	/// Unity Android Plugin version - keep in sync
	/// </summary>
	public const String TAG = "2.1.0";
	
	static AndroidJavaObject _pluginInstance;

	static AdBuddizBinding()
	{
		if( Application.platform == RuntimePlatform.Android )
		{
			using( var pluginClass = new AndroidJavaClass( "com.purplebrain.adbuddiz.unity.AdBuddizPlugin" ) )
				_pluginInstance = pluginClass.CallStatic<AndroidJavaObject>( "instance" );
		}
	}
	
	public static void SetPublisherKey(string publisherKey)
	{
		_pluginInstance.Call("setPublisherKey", publisherKey);
	}
	
	public static void SetAndroidPublisherKey(string publisherKey)
	{
		_pluginInstance.Call("setAndroidPublisherKey", publisherKey);
	}
	
	public static void SetLogLevel(AdBuddizLogLevel logLevel)
	{
		_pluginInstance.Call("setLogLevel", new System.Object[] {(int) logLevel});
	}

	public static void CacheAds ()
	{
		_pluginInstance.Call ("cacheAds");
	}

	public static void ShowAd ()
	{
		_pluginInstance.Call ("showAd");
	}

	public static bool IsReadyToShowAd (  )
	{
		return _pluginInstance.Call<bool> ("isReadyToShowAd");
	}
	
	
	
	
	public static void SetTestModeActive (  )
	{
		_pluginInstance.Call ("setTestModeActive");
	}
	
	public static void SetTestActive (  )
	{
		_pluginInstance.Call ("setTestActive");
	}
	
	
	public static void RecordUsedApiMethod (  ) {
		_pluginInstance.Call ("recordUsedApiMethod");
	}
	
	public static void StopAutoShowAds (  ) {
		_pluginInstance.Call ("setAutoShowAdsEnabled", false);
	}
	
	public static void SetAutoShowAds ( bool enabled ) {
		_pluginInstance.Call ("setAutoShowAdsEnabled", enabled);
	}
	
	
	public static void SetGender ( AdGender gender ) {
		_pluginInstance.Call ("setGender", (int) gender);
	}
	public static void SetBirthday ( AdMonth month , int year ) {
		_pluginInstance.Call ("setBirthday", new System.Object[] { (int) month, year });
	}
	
	public static void SetLocation ( float latitude, float longitude ) {
		_pluginInstance.Call ("setLocation", new System.Object[] { latitude, longitude });
	}

#endif
}
/// <summary>
/// AdBuddiz provides for level setting according to your needs.
/// If you do not know which one to choose, leave it as it is: error level.
/// Choose verbose to intercept every console message.
/// </summary>
public enum AdBuddizLogLevel
{
	/// <summary>
	/// Nothing will be logged at all.
	/// </summary>
	SILENT,
	/// <summary>
	/// Only errors will be logged.
	/// </summary>
	ERROR,
	/// <summary>
	/// All warning and errors will be logged.
	/// </summary>
	WARNING,
	/// <summary>
	/// AdBuddiz logs every AdBiddiz console message.
	/// </summary>
	DEBUG,
	
	 //DEPRECATED
	VERBOSE
}
