// The start: plays Unity's part (frames of the engine stand-in) and a game screen's calls into the scripts.
using UnityEngine;

Evledex4Unity game = Evledex4Unity.Instance;

// The store screen shows its video icon; the player taps inside it and watches the video.
game.ShowVideoIconStoreMenu ();
Host.Frame (0.1f, new Touch { phase = TouchPhase.Began, position = new Vector2 (100, 60) });
for (int i = 0; i < 10 && PlayerPrefs.GetInt ("money", 0) == 0; i++)
	Host.Frame (0.1f);
int money = PlayerPrefs.GetInt ("money", 0);
Debug.Log ("money: " + money);

// A purchase, which the pay stand-in answers unpaid: full-screen ads stay.
game.Pay ("com.peltara.zhunter.starterpack01");
Host.Frame (0.1f);
game.ShowFullScreenAd ("11");
Host.Frame (0.1f);
Host.Frame (0.15f);
return money == 1000 ? 0 : 1;
