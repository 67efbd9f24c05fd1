/*
 * Tracks the game's phase in a static field and, on GameOver, saves the score and keeps the best
 * one.
 */
using UnityEngine;

public class GameManagerScript : MonoBehaviour {

	public enum GameStatus { TitleScreen, Gameplay, Credit, GameOver }

	public static GameStatus gameStatus;
	public static GameManagerScript Instance;

	void Awake () {
		Instance = this;
	}

	void Start () {
		gameStatus = Application.loadedLevelName == "Gameplay" ? GameStatus.Gameplay : GameStatus.TitleScreen;
	}

	public void GameOver () {
		gameStatus = GameStatus.GameOver;
		PlayerPrefs.SetInt("Score", ScoreScript.score);
		// Strictly greater, so a tie keeps the old best.
		if (ScoreScript.score > PlayerPrefs.GetInt("BestScore")) {
			PlayerPrefs.SetInt("BestScore", ScoreScript.score);
		}
	}
}
