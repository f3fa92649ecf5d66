using UnityEngine;

public class click_linhtinhchan : MonoBehaviour {
	public static bool xxx;

	// Raises xxx for gmCheck.
	void OnMouseDown(){
		xxx = true;
	}
}
