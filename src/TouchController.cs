using UnityEngine;

/// <summary>
/// The on-screen touch controls, which PlayerController looks up.
/// </summary>
public class TouchController : MonoBehaviour {
}
