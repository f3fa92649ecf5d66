/*
 * Handles clicks for several navigation buttons that share this one component, choosing a branch
 * by the clicked object's name. Each branch hides or shows parts of the scene, moves or scales
 * objects, marks some objects to survive the next scene load with DontDestroyOnLoad, and then
 * loads a scene. The music objects "nhacnen" and "nhac" are kept or destroyed depending on the
 * button. The replay branch also destroys the kept "bg_main" and clears the static choice arrays
 * in controll, so the next design starts blank.
 */
using UnityEngine;

public class click_nextMain1 : MonoBehaviour {
	/// <summary>
	/// Written by thay_icon with its max value; this class never reads it.
	/// </summary>
	public static int checkSTT;


	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	/// <summary>
	/// Unity calls this when the collider is clicked. The branches are separate ifs, but only one
	/// can match because an object has one name. GameObject.Find only returns active objects, so
	/// inactive targets are reached with FindChild from an active parent. Every named object on a
	/// path must exist, or the chained .transform access throws.
	/// </summary>
	void OnMouseDown(){
		if(this.name =="btn_nextc"){
						// Hiding the button does not stop this method, so the steps below still
						// run.
						this.gameObject.SetActive (false);


				Debug.Log ("next de");		 
				// Hides every nail option under box_ngonchan, so no nail stays selected when the
				// view changes.
				Transform box_ngonchan = GameObject.Find ("bg2").transform.FindChild ("char_main").transform.FindChild ("box_ngonchan").transform;
				foreach (Transform childMain in box_ngonchan.transform ) {
						childMain.gameObject.SetActive (false);
				}
				Transform bgMain1 = GameObject.Find ("bg_main").transform.FindChild ("bg1").transform;
						bgMain1.gameObject.SetActive (false);
				
				Transform bg3 = GameObject.Find ("bg2").transform.FindChild ("bg_3").transform;
				bg3.gameObject.SetActive (true);
				Transform tabMain = GameObject.Find ("bg_main").transform.FindChild ("tab_main").transform;
				tabMain.gameObject.SetActive (true);
				Transform bg2 = GameObject.Find ("bg2").transform;
				// Shrinks bg2 to 85% so it fits beside the tab_main panel that was just shown.
				bg2.transform.localScale = new Vector3 (0.85f, 0.85f, 1f);
		}
	
		// Hides the editing panels, then shrinks, flips and moves bg2 before loading the "chan"
		// scene.
		if(this.name =="btn_nextshowD"){
						this.gameObject.SetActive (false);
						Debug.Log ("next de");		 
						Transform bgMain1 = GameObject.Find ("bg_main").transform.FindChild ("bg1").transform;
						bgMain1.gameObject.SetActive (false);
						Transform tabmain = GameObject.Find ("bg_main").transform.FindChild ("tab_main").transform;
						tabmain.gameObject.SetActive (false);
						Transform vong = GameObject.Find ("bg_3").transform.FindChild ("box_vongchan").transform;
						vong.gameObject.SetActive (false);
						Transform kien = GameObject.Find ("bg_3").transform.FindChild ("box_depchan").transform;
						kien.gameObject.SetActive (false);

						Transform bgMain = GameObject.Find ("bg_main").transform;
						// bg_main and all its children survive the load into "chan".
						DontDestroyOnLoad (bgMain.gameObject);

						Transform bg2 = GameObject.Find ("bg2").transform;

						bg2.transform.localScale = new Vector3 (0.37f, 0.37f, 1f);
						// A time of 0 makes the 180-degree Z rotation happen at once instead of
						// animating.
						iTween.RotateTo (bg2.gameObject, new Vector3 (0f, 0f, 180f), 0f);
		bg2.transform.localPosition = new Vector3 (6.1f, -13.34f, 0f);
		Application.LoadLevel("chan");
		}	
		
		// Keeps the background music, hides the foot editing objects and loads "tay".
		if(this.name =="next_tay"){
						Transform nhacnen = GameObject.Find ("nhacnen").transform;
						DontDestroyOnLoad (nhacnen.gameObject);
						Debug.Log ("next de tay");
						Transform btn_nextc = GameObject.Find ("bg2").transform.FindChild ("btn_nextc").transform;
						btn_nextc.gameObject.SetActive (false);
						Transform bgMain1 = GameObject.Find ("bg_main").transform.FindChild ("bg1").transform;
						bgMain1.gameObject.SetActive (false);
						Transform char_main = GameObject.Find ("bg2").transform.FindChild ("char_main").transform;
						char_main.gameObject.SetActive (false);
						
				// Here box_ngonchan is reached through "xxxxx" under bg2, not through char_main.
				Transform box_ngonchan = GameObject.Find ("bg2").transform.FindChild ("xxxxx").transform.FindChild ("box_ngonchan").transform;
				foreach (Transform childMain in box_ngonchan.transform ) {
						childMain.gameObject.SetActive (false);
				}
					Transform bgMain = GameObject.Find ("bg_main").transform;
				DontDestroyOnLoad (bgMain.gameObject);

					// Resets "xxxxx" to unit scale at the origin of its parent before the scene
					// change.
					Transform xxxxx = GameObject.Find ("xxxxx").transform;				
					xxxxx.transform.localScale = new Vector3 (1f,1f,1f);
					xxxxx.transform.localPosition = new Vector3 (0,0,0);
					Application.LoadLevel("tay");
		}

		// Shows char_main again, places "xxxxx", hides the hand tab and box, keeps main_showtay,
		// and drops the background music before loading "tayshow".
		if(this.name =="btn_showT"){
						Transform char_main = GameObject.Find ("bg2").transform.FindChild ("char_main").transform;

		char_main.gameObject.SetActive (true);

		Transform xxxxx = GameObject.Find ("xxxxx").transform;
						xxxxx.transform.localScale = new Vector3 (1f, 1f, 1f);
						xxxxx.transform.localPosition = new Vector3 (1.12f, -3.14f, 0f);
						
						Transform tab = GameObject.Find ("main_showtay").transform.FindChild ("tab_chan_0").transform;
						tab.gameObject.SetActive (false);
						Transform box_tay = GameObject.Find ("main_showtay").transform.FindChild ("box_tay").transform;
						box_tay.gameObject.SetActive (false);
						
						Transform tayshow = GameObject.Find ("main_showtay").transform;
						DontDestroyOnLoad (tayshow.gameObject);
						tayshow.transform.localScale = new Vector3 (1,1,1);
						tayshow.transform.localPosition = new Vector3 (-0.63f, -6.4f, 0);
						Transform nhacnen = GameObject.Find ("nhacnen").transform;
						Destroy (nhacnen.gameObject);		
		Application.LoadLevel("tayshow");
		}
		// Keeps the background music while moving to main2.
		if(this.name =="btn_play"){

						Transform nhacnen = GameObject.Find ("nhacnen").transform;
						DontDestroyOnLoad (nhacnen.gameObject);		
						Application.LoadLevel("main2");
		}
		// Swaps music: "nhac" is kept and "nhacnen" is destroyed before the nail scene loads. The
		// "chan" branch below does the same.
		if(this.name =="tay"){
						Transform nhac = GameObject.Find ("nhac").transform;
						DontDestroyOnLoad (nhac.gameObject);	
						
						Transform nhacnen = GameObject.Find ("nhacnen").transform;
						Destroy (nhacnen.gameObject);						
						Application.LoadLevel("ngontay");
		}
		if(this.name =="chan"){
						Transform nhac = GameObject.Find ("nhac").transform;
						DontDestroyOnLoad (nhac.gameObject);	

						Transform nhacnen = GameObject.Find ("nhacnen").transform;
						Destroy (nhacnen.gameObject);
						Application.LoadLevel("ngonchan");
		}
		// Reverses the swap: "nhac" is destroyed, "nhacnen" is kept, and the kept bg_main is
		// destroyed so main2 starts without it.
		if(this.name =="btn_replay"){
				Transform nhac = GameObject.Find ("nhac").transform;
				Destroy (nhac.gameObject);
				Transform nhacnen = GameObject.Find ("nhacnen").transform;
				DontDestroyOnLoad (nhacnen.gameObject);
						
				Transform bgMain = GameObject.Find ("bg_main").transform;
				Destroy (bgMain.gameObject);

				// The bound 10 matches the length of the controll arrays. A null entry matches no
				// option name in thay_tong, so every option appears hidden.
				for (int i = 0; i < 10; i++) {
			controll.hinh_dang [i] = null;
			controll.mau_sac [i] = null;
			controll.hoa_van [i] = null;
			controll.hat_dinh [i] = null;
				}
		Application.LoadLevel("main2");
		}
	}
}
