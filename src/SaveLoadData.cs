using UnityEngine;

/// <summary>
/// +++ The game's saved ints, kept in PlayerPrefs
/// </summary>
public class SaveLoadData {

	public static int loadInt(string key, int defaultValue){
		return PlayerPrefs.GetInt (key, defaultValue);
	}

	public static void saveInt(string key, int value, bool save){
		PlayerPrefs.SetInt (key, value);
		if (save) {
			PlayerPrefs.Save ();
		}
	}
}
