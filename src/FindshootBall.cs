using UnityEngine;

/// <summary>
/// The fire ball inside a question box. Once QuestionBox frees it, the player takes it and can fire.
/// </summary>
public class FindshootBall : MonoBehaviour {

	public bool canTake;

	void OnTriggerEnter2D (Collider2D other) {
		if (other.tag == "Player" && canTake) {
			other.GetComponent<PlayerController> ().getAnimator = true;
			// PlayerController reads it at the start of the next level.
			PlayerPrefs.SetInt ("canFire", 1);
			Destroy (gameObject);
		}
	}
}
