using System.Collections;
using UnityEngine;

public class OnEnableShowAd : MonoBehaviour
{
	// Use this for initialization
	void Start ()
	{
		
	}
	
	// Update is called once per frame
	void Update ()
	{
		
	}

	void OnDisable()
	{
		// Resumes time that OnEnable froze while the ad panel was shown.
		Time.timeScale = 1;
	}

	void OnEnable()
	{
		MoPubManager.Show_Interstitial(MoPubManager.interstitial_GO);
		StartCoroutine(loadAd());
		// Freezing time pauses gameplay while this object stays enabled.
		Time.timeScale = 0;
	}

	IEnumerator loadAd()
	{
		yield return new WaitForSecondsRealtime(3.0f);
		MoPubManager.Load_Interstitial (MoPubManager.interstitial_GO);
	}
}
