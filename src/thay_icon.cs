/*
 * Opens hien and shows only the child named like this icon, plus the "trai" and "phai" arrows. It
 * then stores max in click_nextMain1.checkSTT.
 */
using UnityEngine;

public class thay_icon : MonoBehaviour {
public GameObject hien;
	public static bool xxx;
	 public int max;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void OnMouseDown(){
				Transform souclick1 = GameObject.Find ("souclick").transform;
				souclick1.audio.Play ();
				hien.SetActive (true);
				foreach (Transform childMain in hien.transform) {
						// Keeps the arrows visible whichever icon was picked.
						if (childMain.name == this.name || childMain.name =="trai" || childMain.name =="phai") {
								childMain.gameObject.SetActive (true);
						} else {
								childMain.gameObject.SetActive (false);
						}
				}
		click_nextMain1.checkSTT = max;
		}
}
