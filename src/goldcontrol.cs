using UnityEngine;

/// <summary>
/// +++ Adds to the saved gold total
/// </summary>
public class goldcontrol : MonoBehaviour {

	public void sumacoins(int amount, bool save){
		SaveLoadData.saveInt ("gold", SaveLoadData.loadInt ("gold", 0) + amount, save);
	}
}
