using UnityEngine;

/// <summary>
/// The death particle that LevelManager spawns where the player died.
/// </summary>
public class JumpOnDeath : MonoBehaviour {

	// Whether the player died with the fire power.
	public bool iscontrolled2;
}
