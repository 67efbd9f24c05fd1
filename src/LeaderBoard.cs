/*
 * Fetches leaderboard text for the chosen period from url and shows it in the object's TextMesh,
 * while SendData posts a name and score and then refreshes the view. Failures show a message box
 * instead of changing the text. Start must run before Show, since the TextMesh is read there.
 */
using System.Collections;
using UnityEngine;
using Reign;

public class LeaderBoard : MonoBehaviour {

	public static LeaderBoard instance;

	public string url = "http://localhost:8000/";

	private TextMesh textMesh;
	// 0 the last day, 1 the last week, 2 all time.
	private int period = 2;

	void Awake () {
		instance = this;
	}

	void Start () {
		textMesh = gameObject.GetComponent<TextMesh>();
	}

	public void Show () {
		Show(period);
	}

	public void Show (int period) {
		// Kept so that a later Show() repeats the last period.
		this.period = period;
		StartCoroutine(GetData());
	}

	IEnumerator GetData () {
		WWW www = new WWW(url + "?period=" + period);
		yield return www;
		if (Succeeded(www)) {
			textMesh.text = www.text;
		}
	}

	public IEnumerator SendData (string name, int score) {
		WWWForm form = new WWWForm();
		form.AddField("name", name);
		form.AddField("score", score);
		WWW www = new WWW(url, form);
		yield return www;
		if (Succeeded(www)) {
			Show();
		}
	}

	bool Succeeded (WWW www) {
		if (www.error != null) {
			MessageBoxManager.Show("Failed", www.error);
		}
		return www.error == null;
	}
}
