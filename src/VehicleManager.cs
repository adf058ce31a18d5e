/*
 * Runs the vehicle-selection screen. Start resets the shared Constants.VehicleNumber to 0 and
 * preloads the interstitial that LevelManager shows on the next screen. NextVehicle and
 * PreviousVehicle step the index with wraparound, and CarSetUp then shows only the matching
 * vehicle at the start pose. Select loads LevelSelection, while Back and Escape go to MainMenu.
 */
using UnityEngine;
using UnityEngine.UI;


public class VehicleManager : MonoBehaviour {


    public GameObject[] Vehicles;

    public Transform VehicleInitialPosition;

	public AudioSource audioSource;

    public AudioClip BtnClick;




    // Use this for initialization
    void Start ()
    {
		// This logs the index left from an earlier visit, before it is reset.
		Debug.Log(Constants.VehicleNumber);
		//Default Selected Vehicle
		Constants.VehicleNumber = 0;



		//Load Interstitial Ads
		MoPubManager.Load_Interstitial(MoPubManager.interstitial_MM);

	}

	// Update is called once per frame
	void Update () {

        //If User Presses Escape Key
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            ButtonClickSound();
            Debug.Log("Escape Key Pressed");
            Application.LoadLevel("MainMenu");
        }

    }

    //Back Button
    public void Back()
    {
        ButtonClickSound();
        Application.LoadLevel("MainMenu");
    }


    //Select Button
    public void Select()
    {
        ButtonClickSound();
        Application.LoadLevel("LevelSelection");
    }

    /// <summary>
    /// This stores the index only; the shown vehicle changes only when CarSetUp runs.
    /// </summary>
    public void SelectCar(int selectedCar)
    {
		Constants.VehicleNumber = selectedCar;
		Debug.Log(Constants.VehicleNumber);
        ButtonClickSound();
    }

    //Button Click Sound Method
    public void ButtonClickSound()
    {
        if(audioSource && BtnClick != null)
        {
            audioSource.PlayOneShot(BtnClick);
        }
        else
        {
            Debug.Log("No Button Click Sound Found");
        }
    }




    //For Moving Forward
    public void NextVehicle()
    {
        ButtonClickSound();
        Constants.VehicleNumber++;
        // Example: with 3 vehicles, index 2 becomes 3 and wraps to 0.
        if (Constants.VehicleNumber >= Vehicles.Length)
        {
            Constants.VehicleNumber = 0;
        }
        CarSetUp();
		Debug.Log(Constants.VehicleNumber);
    }

    //For Moving Backward
    public void PreviousVehicle()
    {
        ButtonClickSound();
        Constants.VehicleNumber--;
        // Example: with 3 vehicles, index 0 becomes -1 and wraps to 2.
        if(Constants.VehicleNumber < 0)
        {
            Constants.VehicleNumber = Vehicles.Length - 1;
        }
        CarSetUp();
		Debug.Log(Constants.VehicleNumber);
    }

    public void CarSetUp()
    {
        // Every vehicle is turned off first so that only the chosen one stays visible.
        for (int i = 0; i < Vehicles.Length; i++)
        {
            Vehicles[i].SetActive(false);
        }

        // The chosen vehicle takes VehicleInitialPosition's position and rotation before it is
        // activated, so it appears at the start pose.
        Vehicles[Constants.VehicleNumber].transform.position = VehicleInitialPosition.position;
        Vehicles[Constants.VehicleNumber].transform.eulerAngles = VehicleInitialPosition.eulerAngles;
        Vehicles[Constants.VehicleNumber].SetActive(true);
    }



}
