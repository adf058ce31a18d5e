/*
 * Runs the level-selection screen. On start it asks MoPubManager to show the main-menu
 * interstitial, makes sure PlayerPrefs records at least one unlocked level, and then enables that
 * many level buttons. A level button calls SelectLevel to store its number in the shared
 * Constants, and Select then loads GamePlay. Back and Escape return to VehicleSelection, and each
 * navigation plays the click sound first.
 */
using UnityEngine;
using UnityEngine.UI;

public class LevelManager : MonoBehaviour {

    public GameObject levels;

	private int levelsUnlocked;

	public AudioSource audioSource;

    public AudioClip BtnClick;

    public GameObject loadingImg;




    // Use this for initialization
    void Start() {
		//Show Interstitial Ads
		MoPubManager.Show_Interstitial(MoPubManager.interstitial_MM);

		// A missing key reads as 0 and is raised to 1, so the first level is playable on a fresh
		// install.
		if (PlayerPrefs.GetInt(Constants.PlayerPrefsLevelsUnLocked,0)==0)
        {
			PlayerPrefs.SetInt(Constants.PlayerPrefsLevelsUnLocked, 1);
			print("UnlockPrefernce"+ PlayerPrefs.GetInt(Constants.PlayerPrefsLevelsUnLocked));
        }

		levelsUnlocked = PlayerPrefs.GetInt(Constants.PlayerPrefsLevelsUnLocked);

        // Example: with 3 unlocked, children 0 to 2 hide their second child and become clickable,
        // while the others keep their scene state.
        for(int i=0; i < levels.transform.GetChildCount(); i++)
        {
            if(i< levelsUnlocked)
            {
                levels.transform.GetChild(i).transform.GetChild(1).gameObject.SetActive(false);
                levels.transform.GetChild(i).GetComponent<Button>().interactable = true;
            }
        }
    }

    // Update is called once per frame
    void Update() {
        //If User Presses Escape Key
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            ButtonClickSound();
            Debug.Log("Escape Key Pressed");
			Application.LoadLevel("VehicleSelection");
        }
    }

    //Back Button
    public void Back()
    {
        ButtonClickSound();
		Application.LoadLevel("VehicleSelection");
    }

    //Select Level Button
    public void Select()
    {
        ButtonClickSound();
		if (loadingImg != null) {
			loadingImg.SetActive (true);
		} else {
			Debug.Log (" No Loading Image Found");
		}
		// The level number is not set here; it comes from an earlier SelectLevel call.
		Application.LoadLevel("GamePlay");
    }

    //For Selecting Levels
    public void SelectLevel(int selectedLevel)
    {
		Constants.LevelNumber = selectedLevel;
		Debug.Log(Constants.LevelNumber);
		ButtonClickSound ();
    }

    //Button Click Sound Method
    public void ButtonClickSound()
    {
        // Unity's bool test on audioSource is false for a missing or destroyed component.
        if (audioSource && BtnClick != null)
        {
            audioSource.PlayOneShot(BtnClick);
        }
        else
        {
            Debug.Log("No Button Click Sound Found");
        }
    }
}
