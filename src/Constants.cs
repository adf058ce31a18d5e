public class Constants {

	// PlayerPrefs key of the number of levels unlocked
	public const string PlayerPrefsLevelsUnLocked = "LevelsUnLocked";

	// Chosen level and vehicle, carried from the selection screens to the game
	public static int LevelNumber;

	public static int VehicleNumber;
}
