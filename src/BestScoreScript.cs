/*
 * Displays the saved best score each frame and hides it on the title and credit screens by making
 * it transparent. Start creates the "BestScore" key with zero if it is missing.
 */
using UnityEngine;

public class BestScoreScript : MonoBehaviour {
	
	private TextMesh          textMesh;
	private Color             color;
	
	void Awake(){
	}
	
	void Start () {
		
		textMesh = gameObject.GetComponent<TextMesh>();
		// The starting colour is kept so Update can restore it after hiding.
		color = textMesh.color;
		
		// Initialise the highscore in Player prefs 
		if(!PlayerPrefs.HasKey("BestScore")){
            PlayerPrefs.SetInt("BestScore", 0);
		}

	}
	
	void Update () {

		// Check for current game status
		switch(GameManagerScript.gameStatus) {
		
		case GameManagerScript.GameStatus.TitleScreen:
			textMesh.color = new Color(0f,0f,0f,0f);
			break;
			
		case GameManagerScript.GameStatus.Credit:
			textMesh.color = new Color(0f,0f,0f,0f);
			break;

		default:
			textMesh.color = color;
			break;	
		}
		
        textMesh.text = "" + PlayerPrefs.GetInt("BestScore");
		
	}
}
