using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Shows the points just won where they were won.
/// </summary>
public static class TextPopUp {

	public static void SpawnText (string text, Vector3 position) {
		GameObject popUp = new GameObject ("TextPopUp");
		popUp.transform.position = position;
		popUp.AddComponent<Text> ().text = text;
	}
}
