using UnityEngine;


public class AdsSdk : MonoBehaviour{

	private AdsSdkBridge sdkBridge;

	public AdsSdkBridge sdk{ 
		get{
			if (sdkBridge == null) {
				sdkBridge = CreateSdkBridge();
			}
			return sdkBridge;
		}
	}

	AdsSdkBridge CreateSdkBridge(){
		AdsSdkBridge sdkBridge = null;
		#if UNITY_WP_8_1 && !UNITY_EDITOR
		sdkBridge = new AdsSdkBridgeWindowsPhone8();
		sdkBridge.defaultFullscreenPlaceId = "YOUR_FULLSCREEN_PLACE_ID";
		sdkBridge.defaultTopPlaceId = "YOUR_TOP_PLACE_ID";
		sdkBridge.defaultBottomPlaceId = "YOUR_BOTTOM_PLACE_ID";


		#elif UNITY_IPHONE
		sdkBridge = new AdsSdkBridgeIos();
		sdkBridge.defaultFullscreenPlaceId = IOsFullscreenPlaceId;
		sdkBridge.defaultTopPlaceId = IOsTopPlaceId;
		sdkBridge.defaultBottomPlaceId = IOsBottomPlaceId;
		#elif UNITY_ANDROID
		sdkBridge = new AdsSdkBridgeAndroid();
		sdkBridge.defaultFullscreenPlaceId = AndroidFullscreenPlaceId;
		sdkBridge.defaultTopPlaceId = AndroidTopPlaceId;
		sdkBridge.defaultBottomPlaceId = AndroidBottomPlaceId;
		#else
		sdkBridge = null;
		#endif
		// Создать заглушки
		if (sdkBridge == null) {
			sdkBridge = new AdsSdkBridge ();
		}
		sdkBridge.defaultDebug = debug;
		sdkBridge.gameObject = gameObject;
		return sdkBridge;
	}

	void OnApplicationPause(bool pause){
		if (sdkBridge != null) {
			sdkBridge.OnApplicationPause (pause);
		}
	}
	void OnApplicationFocus(bool focus){
		if (sdkBridge != null) {
			sdkBridge.OnApplicationFocus (focus);
		}
	}
	void OnApplicationQuit(){
		if (sdkBridge != null) {
			sdkBridge.OnApplicationQuit ();
		}
	}
	void OnDestroy(){
		if (sdkBridge != null) {
			sdkBridge.OnDestroy ();
		}
	}

	void Update(){
		if (sdkBridge != null) {
			sdkBridge.Update ();
		}
	}

	void ExecuteMessage(string message){
		Debug.Log ("ExecuteMessage. " + message);
		if (sdkBridge != null) {
			sdkBridge.OnMessage (message);
		}
	}

	// Поля задаивыимые в интерфейсе

	public bool debug;

	public string AndroidVideoPlaceId;
	public string AndroidFullscreenPlaceId;
	public string AndroidTopPlaceId;
	public string AndroidBottomPlaceId;

	public string IOsVideoPlaceId;
	public string IOsFullscreenPlaceId;
	public string IOsTopPlaceId;
	public string IOsBottomPlaceId;
}
