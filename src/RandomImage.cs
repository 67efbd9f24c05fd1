using UnityEngine;

public class RandomImage : MonoBehaviour {

	// 0: the image is of btn_joko's avatar, 1: of btn_bowo's.
	public static int f;
	public static RandomImage Instance;

	// First half one avatar, second half the other: each is as likely.
	public Sprite[] images;

	void Awake () {
		Instance = this;
	}

	void Start () {
		RandomizeImage();
	}

	public void RandomizeImage () {
		int i = Random.Range(0, images.Length);
		f = i < images.Length / 2 ? 0 : 1;
		gameObject.GetComponent<SpriteRenderer>().sprite = images[i];
	}
}
