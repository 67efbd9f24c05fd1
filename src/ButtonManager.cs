/*
 * Handles taps on every button in the game, choosing what to do from the GameObject's name.
 * Pointer events drive an optional Animator's "isTouched" flag. The two avatar buttons check
 * RandomImage.avatar during play: a match adds to the shared score and requests a new image, and a
 * mismatch ends the game. Other buttons load scenes, switch the shared game status, toggle mute in
 * PlayerPrefs, open the store, show messages or leaderboards, or call static methods on an Android
 * activity class. Score submission finishes when the Android prompt reports back through
 * CallBackInput.
 */
using UnityEngine;
using UnityEngine.UI;
using Reign;

public class ButtonManager : MonoBehaviour {

	/// <summary>
	/// Buttons may have no Animator, so every animator call checks for null first.
	/// </summary>
	private Animator animator;
    /// <summary>
    /// Built in Start and only read by the rate button.
    /// </summary>
    private MarketingDesc desc;

    public string namnta;
    public int scoraa;

	// Use this for initialization
	void Start () {
		animator = gameObject.GetComponent<Animator>();

        
		
		// Get the saved mute setting
		if(animator != null){
			if(gameObject.name == "btn_sound"){
				// An absent "mute" key reads as 0, so the sound button starts in its unmuted
				// state.
				animator.SetInteger("mute", PlayerPrefs.GetInt("mute"));
			}
		}

        if (animator != null)
        {
            if (gameObject.name == "btn_day")
            {
                animator.SetBool("isSelected", false);
            }
        }


        desc = new MarketingDesc();
        desc.Editor_URL = "http://quavilio.com/";
        desc.Win8_PackageFamilyName = "";
        desc.iOS_AppID = "";
        desc.BB10_AppID = "";
        desc.Android_MarketingStore = MarketingStores.GooglePlay;
        desc.Android_GooglePlay_BundleID = "com.Quavilio.JokoBowo";
    }

    void GameOver()
    {
        GameManagerScript.Instance.GameOver();
    }

	// Update is called once per frame
	void Update () {
	}
	
	/// <summary>
	/// Press and hover set "isTouched", and exit or release clear it, so the pressed look lasts
	/// only while the pointer holds or hovers.
	/// </summary>
	void OnMouseDown () {
		if (animator != null) {
			animator.SetBool("isTouched", true);
		}
	}
	
	void OnMouseEnter () {
		
		if (animator != null) {
			animator.SetBool("isTouched", true);
		}			
	}
	
	void OnMouseExit () {
		if (animator != null) {
			animator.SetBool("isTouched", false);
		}			
	}
	
	void OnMouseUp () {
		if (animator != null) {
			animator.SetBool("isTouched", false);
		}			
	}
	
	void OnMouseUpAsButton () {
	
		if (animator != null) {
			animator.SetBool("isTouched", false);
		}	
		
		// Actions are matched by exact GameObject name, so a renamed button in the scene silently
		// does nothing here.
		switch (gameObject.name) {
			
			// Avatar
			case "btn_joko" :
                // add score
                Debug.Log("Joko");
                // Once the game is over, avatar presses neither score nor trigger GameOver again.
                if (GameManagerScript.gameStatus != GameManagerScript.GameStatus.GameOver)
                {
                    // This button scores only when RandomImage.avatar is 0; any other value ends the
                    // game.
                    if (RandomImage.avatar == 0)
                    {
                        // Score, sound and the next image happen only on a correct press.
                        ScoreScript.score += 1;
                        SoundEffectsHelper.Instance.MakeCorrectSound();
                        RandomImage.Instance.RandomizeImage();
                    }
                    else
                    {
                        GameManagerScript.Instance.GameOver();
                    }
                }
            break;
			case "btn_bowo" :
                Debug.Log("Bowo");
                if (GameManagerScript.gameStatus != GameManagerScript.GameStatus.GameOver)
                {
                    // This mirrors the other avatar button, but it scores only when RandomImage.avatar
                    // is 1.
                    if (RandomImage.avatar == 1)
                    {
                        ScoreScript.score += 1;
                        SoundEffectsHelper.Instance.MakeCorrectSound();
                        RandomImage.Instance.RandomizeImage();

                    }
                    else
                    {
                        GameManagerScript.Instance.GameOver();
                    }                    
                }
            break;
                       
			// General
			case "btn_play" :
				Application.LoadLevel("Gameplay");
			break;
			
			case "btn_home" :
				Application.LoadLevel("TitleScreen");
			break;
			
			case "btn_replay" :
				Application.LoadLevel("Gameplay");
			break;
			
			case "btn_about" :
				// BestScoreScript hides the best score while the status is Credit.
				GameManagerScript.gameStatus = GameManagerScript.GameStatus.Credit;
			break;

            case "btn_rate":
                MarketingManager.OpenStoreForReview(desc);
                break;

            case "btn_rank":
                break;

            case "btn_sound" :
				// Subtracting from 1 flips 0 to 1 and 1 to 0, and the new value is then mirrored
				// into the animator.
				PlayerPrefs.SetInt("mute", 1 - PlayerPrefs.GetInt("mute"));
				if (animator != null) {
					animator.SetInteger("mute", PlayerPrefs.GetInt("mute"));
				}
				break;

            case "btn_help":
                MessageBoxManager.Show("Help", "Silakan menekan tombol sesuai dengan gambar capres yang muncul. Kamu hanya memiliki 1 detik untuk menebaknya. Ingat!! SATU DETIK! ^^\n\nJumlah gambar masing2 kandidat adalah sama dengan probabilitas kemunculan 50:50.\n\nPS: Kami bukan pendukung salah satu kandidat capres. Game ini dibuat sekedar untuk hiburan. Enjoy! :)");
                break;

            case "btn_share":
                // Android only: fetches the current activity through UnityPlayer and passes it to
                // a static share method. The message uses the saved "Score" preference, not
                // ScoreScript.score.
                using (AndroidJavaClass unityPlayer = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
                using (AndroidJavaObject currentActivity = unityPlayer.GetStatic<AndroidJavaObject>("currentActivity"))

                using (AndroidJavaClass mainActivity = new AndroidJavaClass("com.Quavilio.JokoBowo.MainActivity"))
                mainActivity.CallStatic("shareText", currentActivity, "Joko vs Bowo", "Saya mendapat skor " + PlayerPrefs.GetInt("Score") + " di game #JokoVsBowo. Ada yang bisa lebih? :) game.example/play", "send via");
                break;

            case "btn_lead":
                Debug.Log("Jerere");
                Application.LoadLevel("Leaderboard");
                break;
            case "btn_subm":
                Debug.Log("Jerere");

                using (AndroidJavaClass unityPlayer = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
                using (AndroidJavaObject currentActivity = unityPlayer.GetStatic<AndroidJavaObject>("currentActivity")) {
                
                // A missing or empty saved alias falls back to a default name.
                var alias = string.IsNullOrEmpty(PlayerPrefs.GetString("alias")) ? "playerAndro" : PlayerPrefs.GetString("alias");

                using (AndroidJavaClass mainActivity = new AndroidJavaClass("com.Quavilio.JokoBowo.MainActivity"))
                mainActivity.CallStatic("ShowInputPrompt", currentActivity, gameObject.name, "Submit Score", "Input your name ", alias);
                }

                break;
            case "Leaderboard":
                Debug.Log("Jerere");
                // Shifts the leaderboard 10 units along x before showing it.
                LeaderBoard.instance.gameObject.transform.Translate(10, 0, 0);
                LeaderBoard.instance.Show();

                break;
            case "btn_day":
                Debug.Log("Jerere");
                // The day, week and all buttons pass 0, 1 and 2 to Show.
                LeaderBoard.instance.Show(0);
                break;
            case "btn_week":
                Debug.Log("Jerere");
                LeaderBoard.instance.Show(1);
                break;
            case "btn_all":
                Debug.Log("Jerere");
                LeaderBoard.instance.Show(2);
                break;

		}
	}

    /// <summary>
    /// Only the exact string "Succes" counts as success. In that case the entered text is read from
    /// a static Java field and saved as the alias. The leaderboard then runs SendData as a
    /// coroutine with that alias and the saved "Score". Any other message shows a failure box.
    /// </summary>
    public void CallBackInput(string message)
    {
        if (message == "Succes")
        {
            using (AndroidJavaClass mainActivity = new AndroidJavaClass("com.Quavilio.JokoBowo.MainActivity")) {

            var alias = mainActivity.GetStatic<string>("valueInput");
            PlayerPrefs.SetString("alias", alias);
            LeaderBoard.instance.StartCoroutine(LeaderBoard.instance.SendData(alias, PlayerPrefs.GetInt("Score")));
            }
        }
        else
        {
            MessageBoxManager.Show("Failed", "fail");
        }
    }
}
