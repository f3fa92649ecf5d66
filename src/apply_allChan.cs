using UnityEngine;

public class apply_allChan : MonoBehaviour {
	public static bool xxx;

	// Copies the current nail's design to the feet, then raises xxx for gmCheck.
	void OnMouseDown(){
		GameObject.Find("total").GetComponent<controll>().apply_allfeet();
		xxx = true;
	}
}
