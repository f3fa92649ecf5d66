using UnityEngine;

public class apply_allChan : MonoBehaviour {
	public static bool hien_nextc;

	// Copies the current nail's design to the feet, then raises hien_nextc for gmCheck.
	void OnMouseDown(){
		GameObject.Find("total").GetComponent<controll>().apply_allfeet();
		hien_nextc = true;
	}
}
