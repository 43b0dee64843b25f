using UnityEngine;

public class SoundsCountroller : MonoBehaviour {

	// Use this for initialization

	void Awake(){
		// Keeps this object alive across scene loads; each scene that has one adds another copy.
		DontDestroyOnLoad (this.transform.gameObject);
	}

	void Start () {
	}

	// Update is called once per frame
	void Update () {

	}
}
