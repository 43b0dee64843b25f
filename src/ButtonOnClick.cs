using UnityEngine;

/// <summary>
/// The two looks of a mute button, read by MuteSounds and MuteSpecificAudio.
/// </summary>
public class ButtonOnClick : MonoBehaviour {

	public Sprite buttonUp;
	public Sprite buttonDown;
}
