using UnityEngine;
using UnityEngine.UI;


public class InGamePlayAds : MonoBehaviour {

	/// <summary>
	/// Assigned in Start, so it stays null before this object starts.
	/// </summary>
	public static InGamePlayAds Instance;

	// Use this for initialization
	void Start () {
		Instance = this;
		//Hide Banner Ad
		InGamePlayHideBannerAd();
	}


	// Update is called once per frame
	void Update () {
	} 



	//Called When GamePlay Ends (InGame Full Screen AD)
	public void GamePlayEndAd()
	{
		Debug.Log ("GamePlay End Ad is Showing");
	}

	//Called When Restart Btn is Pressed (InGame Full Screen AD)
	public void RestartAd ()
	{
		Debug.Log ("Restart Ad is Showing");
	}

	//Called When Home Btn is Pressed (InGame Full Screen AD)
	public void HomeAd ()
	{
		Debug.Log ("Home Ad is Showing");
	}

	//Hide Banner Ad
	public void InGamePlayHideBannerAd ()
	{
		Debug.Log ("In Gameplay banner is hidden");
	}

}
