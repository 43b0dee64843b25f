using UnityEngine;

/// <summary>
/// Keeps the camera on the player while IsFollowing is true. LevelLoader and LevelManager stop it.
/// </summary>
public class CameraController2 : MonoBehaviour {

	public bool IsFollowing;

	PlayerController player;

	void Start () {
		player = FindObjectOfType<PlayerController> ();
		IsFollowing = true;
	}

	void Update () {
		if (IsFollowing) {
			// Follows the player's x and y and keeps the camera's own z.
			transform.position = new Vector3 (player.transform.position.x, player.transform.position.y, transform.position.z);
		}
	}
}
