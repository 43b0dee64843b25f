using System.Collections.Generic;
using UnityEngine;

/**
 * Defines positions along a path.
 * The path moves from point to the next point in the array.
 * If the path has more than one point, the enumerator
 * will move back towards the first point after reaching the
 * last point, moving backwards through the array.
 * Continues until broken.
 */
public class PathDefinition : MonoBehaviour {

	// Groups of points that make up the path
	public Transform[] Points;

	/**
	 * Used to read the values out of the points array
	 */
	public IEnumerator<Transform> GetPathEnumerator() {
		// this check in case no points are defined
		if (Points == null || Points.Length < 1)
			yield break;

		// Starts by moving forward through the array.
		int direction = 1;

		// this variable dictates the position the next point we are heading to
		int index = 0;

		// This loop never ends on its own; the caller stops by no longer calling MoveNext.
		while (true) {
			// return the current Point 
			yield return Points [index];

			// if there is only one point in the array, this code never runs
			if (Points.Length == 1)
				continue;

			// The direction flips only at the two ends, so with points A, B, C the order is A, B,
			// C, B, A, B and so on.
			if (index <= 0)
				// the current point index is zero (or somehow was less than zero) so head INCREMENT
				direction = 1;
			else if (index >= Points.Length - 1)
				// the current index is at the end of the list, so we head back down
				direction = -1;

			index += direction;
		}
	}

	/**
	 * Called by the Editor to draw gizmos in the scene window when
	 * perspective
	 */
	public void OnDrawGizmos() {
		// if there is nothing to draw - return
		if (Points == null || Points.Length < 2)
			return;

		// first point
		for (var i = 1; i < Points.Length; i++) {
			// Draws only the forward segments; the return trip goes back over the same lines.
			Gizmos.DrawLine (Points [i - 1].position, Points [i].position);
		}
	}

}
