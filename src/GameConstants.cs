/// <summary>
/// State shared between the scenes, and the PlayerPrefs keys.
/// </summary>
public class GameConstants {

	public static int UnlockedLevelNumber=1;
	public static int selectedLevelNumber=1;
	public static int SelectedVehicle=0;

	public const string keyForUnlockLevel="UnlockedLevel";
	public const string keyForLevel="Level";
}
