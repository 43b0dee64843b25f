using UnityEngine;

public class Parallaxing : MonoBehaviour {
	public Transform[] backgrounds;             // Array (list) of all the back- and foregrounds to be parallaxed
	public float[] parallaxScales;              // The proportion of the camera's movement to move the backgrounds by
	private Transform cam;                      // Shorthand to the camera's transform
	private Vector3 previousCamPos;             // The position of the camera in the previous frame
	private int bgLength;

	public float smoothing = 1f;                // How smooth the parallax is gonna be. Make sure to set this above 0

	void Awake() {
		cam = Camera.main.transform;
	}

	void Start () {
		// Only the first bgLength entries are used, so backgrounds must already have at least as
		// many slots as there are tagged layers.
		bgLength = GameObject.FindGameObjectsWithTag ("ParallaxLayer").Length;

		// Set it up for the elements in the array THIS IS AWFULLY SLOW
		for(int b = 0; b < bgLength; b++){


			// Each layer has to be named bgLayer0, bgLayer1 and so on, with no gaps.
			backgrounds [b] = GameObject.Find ("bgLayer"+b).transform;
		}


		// The previous frame had the current frame's camera position
		previousCamPos = cam.position;

		// Assigning corresponding parallaxing scale(faster)
		parallaxScales = new float[bgLength];

		// Assigning corresponding parallaxing scale
		for(int i = 0; i < bgLength; i++){


			// The scale is minus the layer's z; a layer at z = -3 gets a scale of 3, and one at z
			// = 2 gets a scale of -2 and moves the other way.
			parallaxScales[i] = backgrounds[i].position.z * -1;
		}
	}

	/// <summary>
	/// Lerps by smoothing times deltaTime, so a smoothing of 0 stops the layers from moving.
	/// </summary>
	void FixedUpdate(){
		// For each background
		for (int i = 0; i < bgLength; i++){
			
			// The parallax is the opposite of the camera movement because the previous frame multiplied by the scale
			float parallax = (previousCamPos.x - cam.position.x) * parallaxScales[i];

			// Set a target x position which is the current position plus the parallax
			float backgroundTargetPosX = backgrounds[i].position.x + parallax;

			// Create a target position which is the background's current position with it's target x position
			Vector3 backgroundTargetPos = new Vector3 (backgroundTargetPosX, backgrounds[i].position.y, backgrounds[i].position.z);

			// Fade between current position and the target position using lerp
			backgrounds[i].position = Vector3.Lerp (backgrounds[i].position, backgroundTargetPos, smoothing * Time.deltaTime);
		}

		// Set the previousCamPos to the camera's position at the end of the frame
		previousCamPos = cam.position;
	}

}
