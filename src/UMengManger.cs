/*
 * Lazily creates one GameObject with this component that is kept across scene loads, and uses it
 * to start Umeng analytics with a key and channel chosen by platform.
 */
using UnityEngine;

public class UMengManger : MonoBehaviour {

	private static UMengManger _inter;
	//友盟key
	private string androidID = "YOUR_UMENG_ANDROID_APP_KEY";
	private string iosID = "YOUR_UMENG_IOS_APP_KEY";
	
	public static UMengManger inter
    {
		get{
			if(_inter == null)
			{ 
				GameObject ins = new GameObject();
				ins.AddComponent<UMengManger>();
				DontDestroyOnLoad(ins);
				_inter = ins.GetComponent<UMengManger>();
			}
			return _inter;
		}
	}
	
	public void Init()
	{
		// Defaults to the iOS key and the App Store channel; only Android switches to the Android
		// key and Google Play.
		string appID = iosID;
		string channelName="App Store";
	   
		if(Application.platform==RuntimePlatform.Android)
		{ 
			appID = androidID;
			channelName ="Google Play";
		}
	   
		Umeng.Analytics.StartWithAppKeyAndChannelId(appID,channelName);
        Umeng.Analytics.SetLogEnabled(true);
		Umeng.GA.StartLevel("Start");
    } 
     
	// Update is called once per frame
	void Update () {
	
	}
}
