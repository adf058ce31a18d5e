// Plays the engine's part: builds what each scene would hold, sends Start, presses each screen's
// buttons and Escape once as a player would, and prints what each press did.
using System.Threading;
using UnityEngine;
using UnityEngine.UI;

public class Program {

	static void Main ()
	{
		Debug.Log ("== MainMenu");
		MainMenu ();

		Debug.Log ("== VehicleSelection");
		VehicleManager vehicleManager = VehicleScene ();
		// Pressed while vehicle 0 is the only active one, so the next ShowVehicle line shows what
		// stepping back from the first of three vehicles does.
		vehicleManager.PreviousVehicle ();
		ShowVehicle (vehicleManager);
		vehicleManager.NextVehicle ();
		ShowVehicle (vehicleManager);
		vehicleManager.SelectCar (1);
		vehicleManager.Select ();
		vehicleManager.Back ();
		// Escape is sent after Back, so its printed effect comes from a screen that has already
		// handled Back.
		PressEscape (vehicleManager);

		Debug.Log ("== LevelSelection");
		// With 3 stored against five buttons, the loop below shows which buttons Start enabled and
		// which kept their lock.
		LevelManager levelManager = LevelScene (3);
		for (int i = 0; i < 5; i++) {
			// Children come back in the order LevelScene parented them, so child i is level i + 1
			// and its child 1 is the second object added, the lock overlay.
			Transform levelButton = levelManager.levels.transform.GetChild (i);
			Debug.Log ("level " + (i + 1) + " interactable: " + levelButton.GetComponent<Button> ().interactable + ", lock shown: " + levelButton.GetChild (1).gameObject.activeSelf);
		}
		levelManager.SelectLevel (2);
		levelManager.Select ();
		Debug.Log ("loading image shown: " + levelManager.loadingImg.activeSelf);
		levelManager.Back ();
		PressEscape (levelManager);

		Debug.Log ("== GamePlay");
		GameObject gameOverPanel = GamePlay ();
		gameOverPanel.SetActive (true);
		Debug.Log ("game-over panel open, timeScale " + Time.timeScale);
		// Blocks the thread for 3.5 seconds of wall-clock time, so the second log shows timeScale
		// after that wait rather than right after opening.
		Thread.Sleep (3500);
		gameOverPanel.SetActive (false);
		Debug.Log ("game-over panel closed, timeScale " + Time.timeScale);
	}

	// The main menu started, then Play and Exit pressed
	public static void MainMenu ()
	{
		// Instance is read only after Start has been sent, as the engine would call Start before
		// any button press.
		new GameObject ().AddComponent<BeforeGamePlayAds> ().gameObject.SendMessage ("Start");
		BeforeGamePlayAds.Instance.PlayBtnAd ();
		BeforeGamePlayAds.Instance.ExitBtnAd ();
	}

	// Three vehicles, the first shown, a start point and a click sound
	public static VehicleManager VehicleScene ()
	{
		// Every field is set before Start is sent on the last line, so Start sees a filled scene.
		VehicleManager vehicleManager = new GameObject ().AddComponent<VehicleManager> ();
		vehicleManager.audioSource = vehicleManager.gameObject.AddComponent<AudioSource> ();
		vehicleManager.BtnClick = new AudioClip ();
		vehicleManager.VehicleInitialPosition = new GameObject ().transform;
		vehicleManager.VehicleInitialPosition.position = new Vector3 (0, 1, 5);
		vehicleManager.VehicleInitialPosition.eulerAngles = new Vector3 (0, 180, 0);
		vehicleManager.Vehicles = new GameObject[] { new GameObject (), new GameObject (), new GameObject () };
		// Only vehicle 0 starts active, which matches the first one being shown.
		vehicleManager.Vehicles [1].SetActive (false);
		vehicleManager.Vehicles [2].SetActive (false);
		vehicleManager.gameObject.SendMessage ("Start");
		return vehicleManager;
	}

	// Five locked level buttons (child 1 the lock overlay), stored progress, a hidden loading image
	public static LevelManager LevelScene (int levelsUnlocked)
	{
		// Progress is written before the manager exists, so Start can read it.
		PlayerPrefs.SetInt (Constants.PlayerPrefsLevelsUnLocked, levelsUnlocked);
		LevelManager levelManager = new GameObject ().AddComponent<LevelManager> ();
		levelManager.audioSource = levelManager.gameObject.AddComponent<AudioSource> ();
		levelManager.BtnClick = new AudioClip ();
		levelManager.levels = new GameObject ();
		for (int i = 0; i < 5; i++) {
			GameObject levelButton = new GameObject ();
			levelButton.transform.SetParent (levelManager.levels.transform);
			// All buttons start disabled, so any button logged as interactable was enabled by
			// Start.
			levelButton.AddComponent<Button> ().interactable = false;
			new GameObject ().transform.SetParent (levelButton.transform);
			new GameObject ().transform.SetParent (levelButton.transform);
		}
		levelManager.loadingImg = new GameObject ();
		// Hidden here so the log after Select shows whether Select turned it on.
		levelManager.loadingImg.SetActive (false);
		levelManager.gameObject.SendMessage ("Start");
		return levelManager;
	}

	// The game's ads started and fired as play ends; returns the inactive game-over panel
	public static GameObject GamePlay ()
	{
		new GameObject ().AddComponent<InGamePlayAds> ().gameObject.SendMessage ("Start");
		InGamePlayAds.Instance.GamePlayEndAd ();
		InGamePlayAds.Instance.RestartAd ();
		InGamePlayAds.Instance.HomeAd ();
		GameObject gameOverPanel = new GameObject ();
		// Deactivated before the component is added, so its OnEnable waits until Main activates
		// the panel.
		gameOverPanel.SetActive (false);
		gameOverPanel.AddComponent<OnEnableShowAd> ();
		return gameOverPanel;
	}

	// One frame with Escape pressed
	public static void PressEscape (MonoBehaviour screen)
	{
		// The key is held for exactly one Update and cleared after it, so later screens see no key
		// pressed.
		Input.keyDown = KeyCode.Escape;
		screen.gameObject.SendMessage ("Update");
		Input.keyDown = KeyCode.None;
	}

	/// <summary>
	/// Logs each active vehicle and nothing when none is active.
	/// </summary>
	static void ShowVehicle (VehicleManager vehicleManager)
	{
		for (int i = 0; i < vehicleManager.Vehicles.Length; i++)
			if (vehicleManager.Vehicles [i].activeSelf)
				Debug.Log ("vehicle " + i + " shown at " + vehicleManager.Vehicles [i].transform.position + ", " + vehicleManager.Vehicles [i].transform.eulerAngles);
	}
}
