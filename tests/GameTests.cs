// The scripts share static state, so all tests stay in this one class and run one at a time.
// Scenes are built as the example builds them; what ads and sounds do is read from the log.
using System;
using System.IO;
using System.Threading;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class GameTests {

	/// <summary>
	/// Debug.Log writes to Console, so redirecting Console into this writer lets each test read
	/// everything logged, ads and sounds included, as one string.
	/// </summary>
	StringWriter log = new StringWriter ();

	public GameTests ()
	{
		// xUnit builds a new instance for each test, so this resets the captured output and the
		// recorded scene name; Constants, PlayerPrefs and Time.timeScale carry over between tests.
		Console.SetOut (log);
		Application.loadedLevelName = null;
	}

	[Fact]
	public void MainMenuAds ()
	{
		Program.MainMenu ();
		Assert.Equal ("Before GamePlay Banner Is Showing\nPlay Ad Is Showing\nExit Ad Is Showing\n", log.ToString ());
	}

	[Fact]
	public void VehicleBrowsingWrapsAtBothEndsAndShowsOneAtTheStartPoint ()
	{
		VehicleManager vehicleManager = Program.VehicleScene ();

		// From vehicle 0, going back wraps to the last index 2, then two steps forward go 2 to 0
		// and 0 to 1.
		vehicleManager.PreviousVehicle ();
		Assert.Equal (2, Constants.VehicleNumber);
		vehicleManager.NextVehicle ();
		vehicleManager.NextVehicle ();
		// Only the current vehicle stays active, and it is placed at the start point (0, 1, 5)
		// turned 180 degrees.
		Assert.Equal (new[] { false, true, false }, Array.ConvertAll (vehicleManager.Vehicles, v => v.activeSelf));
		Assert.Equal (new Vector3 (0, 1, 5), vehicleManager.Vehicles [1].transform.position);
		Assert.Equal (new Vector3 (0, 180, 0), vehicleManager.Vehicles [1].transform.eulerAngles);
	}

	[Fact]
	public void VehicleChoiceAndNavigation ()
	{
		Constants.VehicleNumber = 2;
		VehicleManager vehicleManager = Program.VehicleScene ();
		// The first logged line is expected to be 2, the number set just above, yet afterwards the
		// shared number reads 0.
		Assert.Equal ("2\nInterstitial loaded: interstitial_MM\n", log.ToString ());
		Assert.Equal (0, Constants.VehicleNumber);

		vehicleManager.SelectCar (2);
		Assert.Equal (2, Constants.VehicleNumber);
		Assert.True (vehicleManager.Vehicles [0].activeSelf);
		Assert.False (vehicleManager.Vehicles [2].activeSelf);
		// An Update call on its own is expected to load no scene, so loadedLevelName stays null.
		vehicleManager.gameObject.SendMessage ("Update");
		Assert.Null (Application.loadedLevelName);
		vehicleManager.Back ();
		Assert.Equal ("MainMenu", Application.loadedLevelName);
		vehicleManager.Select ();
		Assert.Equal ("LevelSelection", Application.loadedLevelName);
		// Escape acts as Back: it returns to the main menu here and to vehicle selection on the
		// level screen.
		Program.PressEscape (vehicleManager);
		Assert.Equal ("MainMenu", Application.loadedLevelName);
	}

	/// <summary>
	/// A stored 0 is raised to one open level, while a stored 3 stays 3; with 3 open, buttons 0 to
	/// 2 are interactable and child 1 is active only on buttons 3 and 4.
	/// </summary>
	[Theory]
	[InlineData (0, 1)]
	[InlineData (3, 3)]
	public void LevelUnlockingOpensTheStoredNumberOfLevels (int stored, int open)
	{
		LevelManager levelManager = Program.LevelScene (stored);

		Assert.StartsWith ("Interstitial shown: interstitial_MM\n", log.ToString ());
		Assert.Equal (open, PlayerPrefs.GetInt (Constants.PlayerPrefsLevelsUnLocked));
		for (int i = 0; i < 5; i++) {
			Transform levelButton = levelManager.levels.transform.GetChild (i);
			Assert.Equal (i < open, levelButton.GetComponent<Button> ().interactable);
			Assert.Equal (i >= open, levelButton.GetChild (1).gameObject.activeSelf);
		}
	}

	[Theory]
	[InlineData (true)]
	[InlineData (false)]
	public void LevelChoiceAndNavigation (bool withLoadingImage)
	{
		LevelManager levelManager = Program.LevelScene (1);
		GameObject loadingImg = levelManager.loadingImg;
		// Without a loading image, Select must still load GamePlay and only log a notice.
		if (!withLoadingImage)
			levelManager.loadingImg = null;

		levelManager.gameObject.SendMessage ("Update");
		Assert.Null (Application.loadedLevelName);
		levelManager.Back ();
		Assert.Equal ("VehicleSelection", Application.loadedLevelName);
		levelManager.SelectLevel (4);
		Assert.Equal (4, Constants.LevelNumber);
		levelManager.Select ();
		// The local copy keeps the image, so it can be checked even after the field was set to
		// null.
		Assert.Equal (withLoadingImage, loadingImg.activeSelf);
		Assert.Equal (!withLoadingImage, log.ToString ().Contains (" No Loading Image Found\n"));
		Assert.Equal ("GamePlay", Application.loadedLevelName);
		Program.PressEscape (levelManager);
		Assert.Equal ("VehicleSelection", Application.loadedLevelName);
	}

	[Theory]
	[InlineData (true, true, "AudioSource played a clip\n")]
	[InlineData (false, true, "No Button Click Sound Found\n")]
	[InlineData (true, false, "No Button Click Sound Found\n")]
	public void ButtonClickSoundOfBothScreens (bool withSource, bool withClip, string logged)
	{
		VehicleManager vehicleManager = Program.VehicleScene ();
		LevelManager levelManager = Program.LevelScene (1);
		if (!withSource)
			vehicleManager.audioSource = levelManager.audioSource = null;
		if (!withClip)
			vehicleManager.BtnClick = levelManager.BtnClick = null;
		// Building both scenes logs as well, so the log is cleared and only the two click lines
		// are compared.
		log.GetStringBuilder ().Clear ();

		vehicleManager.ButtonClickSound ();
		levelManager.ButtonClickSound ();
		Assert.Equal (logged + logged, log.ToString ());
	}

	[Fact]
	public void GameOverPanelShowsAdFreezesTimeAndLoadsTheNextAd ()
	{
		GameObject panel = Program.GamePlay ();
		// Cleared so that only what activating the panel logs is compared.
		log.GetStringBuilder ().Clear ();
		panel.SetActive (true);
		Assert.Equal (0, Time.timeScale);
		Assert.Equal ("Interstitial shown: interstitial_GO\n", log.ToString ());
		// The next ad is logged only after a delay, so the test sleeps 3.5 seconds before reading
		// the log.
		Thread.Sleep (3500);
		Assert.EndsWith ("GO\nInterstitial loaded: interstitial_GO\n", log.ToString ());
		// Hiding the panel must put timeScale back to 1.
		panel.SetActive (false);
		Assert.Equal (1, Time.timeScale);
	}

	[Fact]
	public void InGameAds ()
	{
		Program.GamePlay ();
		Assert.Equal ("In Gameplay banner is hidden\nGamePlay End Ad is Showing\nRestart Ad is Showing\nHome Ad is Showing\n", log.ToString ());
	}
}
