using UnityEngine;
using UnityEngine.UI;

public class BeforeGamePlayAds : MonoBehaviour {

	/// <summary>
	/// Set in Start, so this is null until this object has started; callers reaching Instance
	/// earlier get null.
	/// </summary>
	public static BeforeGamePlayAds Instance;

	// Use this for initialization
	void Start () {
		Instance = this;

		//Show Banner Ad
		BeforeGamePlayBannerShow();
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	/// <summary>
	/// Each ad hook here only logs a placeholder message.
	/// </summary>
	public void BeforeGamePlayBannerShow()
	{
		Debug.Log ("Before GamePlay Banner Is Showing");
	}
		
	public void ExitBtnAd ()
	{
		Debug.Log ("Exit Ad Is Showing");
	}

	public void PlayBtnAd ()
	{
		Debug.Log ("Play Ad Is Showing");
	}
		
}
