/*
 * Resets the shared static score at Start and redraws it as text every Update.
 */
using UnityEngine;

public class ScoreScript : MonoBehaviour {

	public static int score;

	private TextMesh textMesh;

	void Start () {
		textMesh = gameObject.GetComponent<TextMesh>();
		score = 0;
	}

	void Update () {
		textMesh.text = "" + score;
	}
}
