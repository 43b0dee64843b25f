using UnityEngine;

public class SoundsCountroller : MonoBehaviour {

	static SoundsCountroller _instance;

	// Use this for initialization

	void Awake(){
		// The first copy lives across scene loads; a later copy, from loading its scene again, destroys itself.
		if (!_instance) {
			_instance = this;
		} else {
			Destroy (gameObject);
		}
		DontDestroyOnLoad (this.transform.gameObject);
	}

	void Start () {
	}

	// Update is called once per frame
	void Update () {

	}
}
