// Stand-in for the iTween animation library, which can't be had here: the turn is applied at once.
using UnityEngine;

public class iTween {
	public static void RotateTo (GameObject target, Vector3 rotation, float time) {
		target.transform.eulerAngles = rotation;
	}
}
