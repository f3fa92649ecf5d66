/*
 * Replay button handler that waits briefly, resets the shared state and returns to main2.
 */
using UnityEngine;
using System.Collections;

public class replay : MonoBehaviour {
	/// <summary>
	/// Set to true when replay is clicked; this class never reads it.
	/// </summary>
	public static bool xet;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	/// <summary>
	/// Unity runs an IEnumerator OnMouseDown as a coroutine, so the 0.2 second wait does not block
	/// the frame.
	/// </summary>
	IEnumerator OnMouseDown(){
		yield return new WaitForSeconds(0.2f);
		if(this.name =="btn_replay"){
			xet= true;
				Transform nhac = GameObject.Find ("nhac").transform;
				Destroy (nhac.gameObject);
				Transform nhacnen1 = GameObject.Find ("nhacnen").transform;
				DontDestroyOnLoad (nhacnen1.gameObject);
				Transform bg_main = GameObject.Find ("bg_main").transform;
				Destroy (bg_main.gameObject);
				Transform main_showtay = GameObject.Find ("main_showtay").transform;
				Destroy (main_showtay.gameObject);
			
		// LoadLevel finishes at the end of the frame, so the array clearing below still runs in
		// this call, before main2 starts.
		Application.LoadLevel("main2");
				for (int i=0; i<10; i++) {
						controll.hinh_dang [i] = null;
						controll.mau_sac [i] = null;
						controll.hoa_van [i] = null;
						controll.hat_dinh [i] = null;
				}
		}
	}
}
