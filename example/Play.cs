/*
 * Reads standard input one line per frame: each line messages one named object, then every object
 * gets Update and one status row is printed, until input ends. Any level load rebuilds the same
 * fixed set of objects, whatever the level's name.
 */
#:project ../src/Assembly-CSharp.csproj
// The engine: builds a level's objects, sends them Start, then Update each frame.
using UnityEngine;

var scene = new Dictionary<string, GameObject>();
var line = "";
string level = "";
Application.LoadLevel("TitleScreen");
// Reuses the object of that name or creates it, so several components stack on one name.
T Add<T> (string name) where T : Component, new() => (scene.GetValueOrDefault(name) ?? (scene[name] = new GameObject(name))).AddComponent<T>();
TextMesh Text (string name) => scene[name].GetComponent<TextMesh>();

while (line != null) {
	// A typed leaderboard name: it is stored where the Android side would put it, then handled as
	// btn_subm's success callback.
	if (line.StartsWith("prompt ")) {
		new AndroidJavaClass("com.Quavilio.JokoBowo.MainActivity").SetStatic("valueInput", line[7..]);
		line = "btn_subm CallBackInput Succes";
	}
	// At most three parts, so the argument keeps its spaces: "btn_play" alone calls
	// OnMouseUpAsButton with null, and an unknown name does nothing.
	string[] words = line.Split(' ', 3);
	scene.GetValueOrDefault(words[0])?.SendMessage(words.ElementAtOrDefault(1) ?? "OnMouseUpAsButton", words.ElementAtOrDefault(2));
	if (Application.loadedLevelName != null) {
		level = Application.loadedLevelName;
		scene.Clear();
		foreach (string name in "btn_joko btn_bowo btn_play btn_home btn_replay btn_about btn_rate btn_rank btn_sound btn_help btn_share btn_lead btn_subm Leaderboard btn_day btn_week btn_all".Split()) {
			Add<ButtonManager>(name);
			Add<Animator>(name);
		}
		foreach (string name in "Leaderboard BestScore Score".Split()) Add<TextMesh>(name);
		LeaderBoard board = Add<LeaderBoard>("Leaderboard");
		if (args.Length > 0) board.url = args[0];
		Add<BestScoreScript>("BestScore");
		Add<ScoreScript>("Score");
		Add<GameManagerScript>("GameManager");
		Add<SoundEffectsHelper>("Sound").correctSound = new AudioClip { name = "correct" };
		Add<SpriteRenderer>("Image");
		Add<RandomImage>("Image").images = new[] { new Sprite { name = "joko" }, new Sprite { name = "bowo" } };
		// Start waits until every object exists, so each can use what the others set up in Awake.
		foreach (GameObject o in scene.Values) o.SendMessage("Start");
		// So that loading the same level again rebuilds it.
		Application.loadedLevelName = null;
	}
	foreach (GameObject o in scene.Values) o.SendMessage("Update");
	Console.WriteLine(string.Join(" | ", level, GameManagerScript.gameStatus, Text("Score").text, Text("BestScore").text + " alpha " + Text("BestScore").color.a, scene["Image"].GetComponent<SpriteRenderer>().sprite.name, Text("Leaderboard").text.Trim().Replace('\n', ',')));
	line = Console.ReadLine();
}
