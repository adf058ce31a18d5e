// Stand-in for the MoPub ad service, which is not rebuilt: it shows and loads no ad, it only logs
// which ad unit was asked for.
using UnityEngine;

public class MoPubManager {

	// Ad unit ids: main menu and game over interstitials
	public static string interstitial_MM = "interstitial_MM";
	public static string interstitial_GO = "interstitial_GO";

	public static void Load_Interstitial (string adUnitId)
	{
		Debug.Log ("Interstitial loaded: " + adUnitId);
	}

	public static void Show_Interstitial (string adUnitId)
	{
		Debug.Log ("Interstitial shown: " + adUnitId);
	}
}
