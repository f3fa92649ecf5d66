using UnityEngine;

public class click_linhtinhchan : MonoBehaviour {
	public static bool hien_nextc;

	// Raises hien_nextc for gmCheck.
	void OnMouseDown(){
		hien_nextc = true;
	}
}
