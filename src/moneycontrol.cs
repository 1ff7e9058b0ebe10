using UnityEngine;

/// <summary>
/// +++ Adds to the saved money total
/// </summary>
public class moneycontrol : MonoBehaviour {

	public void sumacoins(int amount, bool save){
		SaveLoadData.saveInt ("money", SaveLoadData.loadInt ("money", 0) + amount, save);
	}
}
