/*
 * Calls into Android Java code through Unity's JNI wrappers. Most methods work through a plugin
 * object returned by a Java class's static instance method, and call named methods on it to set
 * up, show and hide ads or to start sharing. The two leadBolt methods instead wrap the current
 * Unity activity in a separate Java object to load an ad.
 */
using UnityEngine;

public class Share : MonoBehaviour {
	/// <summary>
	/// Set only by the two Initialize methods. The Display methods and HideAllAds call through
	/// jObject, so one initializer must run before them.
	/// </summary>
	public static AndroidJavaClass pluginClass;
	public static AndroidJavaObject jObject;


	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}


	public static void InitializeAdmob()
	{
		pluginClass=new AndroidJavaClass("com.quatanor.mountain.sniper.shooting.Plugins");
		jObject=pluginClass.CallStatic<AndroidJavaObject>("instance");
		jObject.Call("initializeAdMob","YOUR_ADMOB_ID");
	}
	public static void InitializeInMobi()
	{
		pluginClass=new AndroidJavaClass("com.quatanor.mountain.sniper.shooting.Plugins");
		jObject=pluginClass.CallStatic<AndroidJavaObject>("instance");
		jObject.Call("initializeInMobi","YOUR_INMOBI_APP_ID");
	}
	public static void DisplayInmobi()
	{
		jObject.Call("showInMobi");
	}

	public static void DisplayAdmob()
	{
		jObject.Call("showAdMob");
	}

	public static void HideAllAds()
	{
		jObject.Call("hideAdMob");
		jObject.Call("hideInMobi");
	}


	public static void share()
	{
		// These locals shadow the static fields, so sharing needs no initializer and leaves the
		// fields unchanged.
		AndroidJavaClass pluginClass = new AndroidJavaClass("com.quatanor.mountain.sniper.shooting.Plugins");
		AndroidJavaObject jObject = pluginClass.CallStatic<AndroidJavaObject> ("instance");
		jObject.Call("ShareOnClick");
	}

	public static void leadBoltInstertitial(){
		AndroidJavaClass jClass = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
		AndroidJavaObject jActivity = jClass.GetStatic<AndroidJavaObject>("currentActivity");
		// A new wrapper is built on every call, and using disposes its Java reference once loadAd
		// returns.
		using(AndroidJavaObject jObject = new AndroidJavaObject("com.unity.wrapper.LeadBoltUnity", jActivity)){
			jObject.Call("loadAd","YOUR_LEADBOLT_INTERSTITIAL_ID");
		}
	}

	public static void leadBoltWall(){
		AndroidJavaClass jClass = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
		AndroidJavaObject jActivity = jClass.GetStatic<AndroidJavaObject>("currentActivity");
		using(AndroidJavaObject jObject = new AndroidJavaObject("com.unity.wrapper.LeadBoltUnity", jActivity)){
			jObject.Call("loadAd","YOUR_LEADBOLT_WALL_ID");
		}
	}
}
