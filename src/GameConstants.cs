using UnityEngine;

/// <summary>
/// Game Constants used by the Game
/// </summary>
public class GameConstants : MonoBehaviour {

	public static string keyForLevel = "fz_game_level";
	
	//Links
	public static string rateUsUrl = "https://play.google.com/store/apps/details?id=com.example.excavator";
	
	//Selected Vehicle
	public static int SelectedVehicle=1;
	
	//GamePlay
	public static bool videoAdShown;
	public static float score;
	public static float highscore;
	
	public static bool splashAdShown;
}
