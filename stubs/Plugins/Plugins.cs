// Plain stand-ins for the ad (AdMob), analytics (Google Analytics) and touch-input (Control
// Freak) plug-ins: no network and no touch screen; each says what the service would do.
using UnityEngine;

public class GoogleAnalytics : MonoBehaviour {
	public static GoogleAnalytics instance;

	void Awake () { instance = this; }

	public void LogScreen (string title) { Engine.Print("Analytics: screen " + title); }
}

public class AdmobAd {
	static AdmobAd instance;

	public static AdmobAd Instance () { return instance ?? (instance = new AdmobAd()); }

	public void ShowInterstitialAd () { Engine.Print("Ad: interstitial shown"); }
	public void LoadInterstitialAd (bool flag) { Engine.Print("Ad: interstitial loaded"); }
}

// The on-screen touch controls map to keys.
public static class CFInput {
	public static bool GetKey (KeyCode key) { return Input.GetKey(key); }
}
