/*
 * Checks two static flags every frame. When either is set, it shows bg2's btn_nextc and clears the
 * flag.
 */
using UnityEngine;

public class gmCheck : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
				// Clearing the flag makes the lookup run once for each time the flag is set, not
				// every frame.
				if (click_linhtinhchan.hien_nextc) {
						Transform nextButton = GameObject.Find ("bg2").transform.FindChild ("btn_nextc").transform;
						nextButton.gameObject.SetActive (true);
						click_linhtinhchan.hien_nextc = false;
				}

		if (apply_allChan.hien_nextc) {
			Transform nextButton = GameObject.Find ("bg2").transform.FindChild ("btn_nextc").transform;
			nextButton.gameObject.SetActive (true);
			apply_allChan.hien_nextc = false;
		}
	}
}
