/*
 * Exercises the game scripts through the stub engine: tests build objects by hand, drive them with
 * SendMessage and check statics, saved preferences and the captured console. Each tap uses a new
 * button, so only statics and preferences carry state from tap to tap. Statics also outlive a
 * test, so each test sets or rebuilds what it reads.
 */
using UnityEngine;
using Xunit;
using static GameManagerScript;

public class GameTests {
	System.IO.StringWriter output = new();

	/// <summary>
	/// Clears preferences and captures console output for each test, because the stubs report
	/// sounds, URLs and errors by printing.
	/// </summary>
	public GameTests () {
		PlayerPrefs.DeleteAll();
		System.Console.SetOut(output);
	}

	/// <summary>
	/// T is added last so that its Awake already finds the Animator and TextMesh.
	/// </summary>
	static GameObject Make<T> (string name) where T : Component, new() {
		GameObject o = new GameObject(name);
		o.AddComponent<Animator>();
		o.AddComponent<TextMesh>();
		o.AddComponent<T>();
		o.SendMessage("Start");
		o.SendMessage("Update");
		return o;
	}

	static void Tap (string name) => Make<ButtonManager>(name).SendMessage("OnMouseUpAsButton");

	static void Round () {
		Application.LoadLevel("Gameplay");
		GameObject o = new GameObject("Round");
		o.AddComponent<GameManagerScript>();
		o.AddComponent<ScoreScript>();
		o.AddComponent<SpriteRenderer>();
		// Images are set after Awake but before Start, which picks the one shown.
		o.AddComponent<RandomImage>().images = new[] { new Sprite { name = "joko" }, new Sprite { name = "bowo" } };
		o.AddComponent<SoundEffectsHelper>().correctSound = new AudioClip { name = "correct" };
		o.SendMessage("Start");
	}

	static string Shown () => "btn_" + RandomImage.Instance.gameObject.GetComponent<SpriteRenderer>().sprite.name;

	[Fact]
	public void TappingTheAvatarShownScoresAndTheOtherEndsTheRound () {
		// Round's Start resets the 9 to 0. Ten right taps make 10, the wrong one ends the game,
		// and the tap after it must not score.
		ScoreScript.score = 9;
		Round();
		for (int i = 0; i < 10; i++) Tap(Shown());
		Tap(Shown() == "btn_joko" ? "btn_bowo" : "btn_joko");
		Tap(Shown());
		Assert.Equal(10, ScoreScript.score);
		Assert.Equal(GameStatus.GameOver, gameStatus);
		Assert.Contains("Sound: correct", output.ToString());
	}

	[Fact]
	public void TimeUpEndsTheRoundAndSavesTheScoreRaisingTheBestOnlyWhenBeaten () {
		// Scores 5 then 3: the last one is saved, but 3 does not beat 5, so the best stays 5.
		foreach (int score in new[] { 5, 3 }) {
			Round();
			ScoreScript.score = score;
			Make<ButtonManager>("btn_joko").SendMessage("GameOver");
		}
		Assert.Equal(3, PlayerPrefs.GetInt("Score"));
		Assert.Equal(5, PlayerPrefs.GetInt("BestScore"));
	}

	[Fact]
	public void BestScoreIsHiddenOnTheTitleScreen () {
		gameStatus = GameStatus.TitleScreen;
		TextMesh best = Make<BestScoreScript>("BestScore").GetComponent<TextMesh>();
		Assert.Equal("0 0", best.text + " " + best.color.a);
		Round();
		best.gameObject.SendMessage("Update");
		Assert.Equal(1f, best.color.a);
	}

	[Theory]
	[InlineData("btn_play", "level Gameplay")]
	[InlineData("btn_home", "level TitleScreen")]
	[InlineData("btn_lead", "level Leaderboard")]
	[InlineData("btn_about", "status Credit")]
	[InlineData("btn_rate", "^Open URL: http")]
	[InlineData("btn_help", "^Help: Silakan")]
	[InlineData("btn_share", @"shareText\(.* skor 4 ")]
	public void ButtonDoesItsJob (string button, string expected) {
		// An empty level name lets the match show only a level that this tap loads.
		Application.LoadLevel("");
		PlayerPrefs.SetInt("Score", 4);
		Tap(button);
		Assert.Matches(expected, output + " level " + Application.loadedLevelName + " status " + gameStatus);
	}

	[Fact]
	public void SoundButtonMutesAndUnmutes () {
		Round();
		Tap("btn_sound");
		// A new button reads back the muted state, so that state is not held by the tapped button.
		Assert.Equal(1, Make<ButtonManager>("btn_sound").GetComponent<Animator>().GetInteger("mute"));
		SoundEffectsHelper.Instance.MakeCorrectSound();
		Tap("btn_sound");
		SoundEffectsHelper.Instance.MakeCorrectSound();
		Assert.Equal("Sound: correct\n", output.ToString());
	}

	[Fact]
	public void SubmitSendsTheSavedScoreThatTheLeaderboardThenShows () {
		// Needs a leaderboard server at the default url that lists submitted entries as name and
		// score lines.
		TextMesh board = Make<LeaderBoard>("Leaderboard").GetComponent<TextMesh>();
		PlayerPrefs.SetInt("Score", 6);
		new AndroidJavaClass("com.Quavilio.JokoBowo.MainActivity").SetStatic("valueInput", "Ana");
		foreach (string answer in "Succes Cancel".Split()) {
			Tap("btn_subm");
			Make<ButtonManager>("btn_subm").SendMessage("CallBackInput", answer);
		}
		Assert.Contains("Ana 6\n", board.text);
		Assert.Matches(@"(?s), playerAndro\).*, Ana\)\nFailed: fail\n$", output.ToString());
		foreach (string button in "Leaderboard btn_day btn_week btn_all".Split()) {
			// Cleared first, so finding the entry again proves that each button fetched anew.
			board.text = "";
			Tap(button);
			Assert.Contains("Ana 6\n", board.text);
		}
		Assert.Equal(10f, board.transform.position.x);
		// The request to this url is expected to fail, so its error gets printed.
		LeaderBoard.instance.url = "http://localhost:1/";
		LeaderBoard.instance.Show();
		Assert.Matches("\nFailed: .+\n$", output.ToString());
	}

	[Fact]
	public void PressedLookFollowsThePointer () {
		Animator day = Make<ButtonManager>("btn_day").GetComponent<Animator>();
		day.SetBool("isSelected", true);
		day.gameObject.SendMessage("Start");
		Assert.False(day.GetBool("isSelected"));
		Animator rank = Make<ButtonManager>("btn_rank").GetComponent<Animator>();
		// Steps ending in "-" expect isTouched false afterwards: Down sets it, Exit clears it,
		// Enter sets it, Up clears it, Enter sets it and UpAsButton clears it.
		foreach (string step in "Down Exit- Enter Up- Enter UpAsButton-".Split()) {
			rank.gameObject.SendMessage("OnMouse" + step.TrimEnd('-'));
			Assert.Equal(!step.EndsWith("-"), rank.GetBool("isTouched"));
		}
	}
}
