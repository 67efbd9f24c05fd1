using UnityEngine;

public class RandomImage : MonoBehaviour {

	// 0: btn_joko's avatar is shown, 1: btn_bowo's.
	public static int avatar;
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
		avatar = i < images.Length / 2 ? 0 : 1;
		gameObject.GetComponent<SpriteRenderer>().sprite = images[i];
	}
}
