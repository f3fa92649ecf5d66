/*
 * Shows or hides the ngontay child named by tennhan, hides all others, then hides the two arrows
 * under muiten_main.
 */
using UnityEngine;

public class thaydo : MonoBehaviour {
	public GameObject ngontay;
	/// <summary>
	/// Set outside this class. A null value matches no child, so every child is hidden.
	/// </summary>
	public static string tennhan;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void OnMouseDown(){
				Transform souclick1 = GameObject.Find ("souclick").transform;
				souclick1.audio.Play ();
				foreach (Transform tengon in ngontay.transform) {
					// A second click on the same target hides it again.
					if(tengon.name == tennhan){
						if (!tengon.gameObject.activeSelf) {
								tengon.gameObject.SetActive (true);
						} else {
								tengon.gameObject.SetActive (false);
						}
					}else{
							tengon.gameObject.SetActive (false);
					}
			}
		// FindChild lets this reach the arrows even when they are already inactive.
		GameObject muiten1 = GameObject.Find ("muiten_main").transform.FindChild ("muiten1").gameObject;
				muiten1.gameObject.SetActive (false);
		GameObject muiten2 = GameObject.Find ("muiten_main").transform.FindChild ("muiten2").gameObject;
				muiten2.gameObject.SetActive (false);
		
	}
}
