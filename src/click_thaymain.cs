/*
 * Moves a counter through min to max on each click and shows only the "phukien" child whose name
 * is that number.
 */
using UnityEngine;

public class click_thaymain : MonoBehaviour {
	public int max;
	public int min;
	public GameObject hien;
	public int dem= 1;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	
	void OnMouseDown(){
				Transform souclick1 = GameObject.Find ("souclick").transform;
				souclick1.audio.Play ();
				 // dem starts at 1 and wraps. With min 1 and max 3, clicks give 2, 3, 1, 2.
				 dem ++;
				if (dem > max) {
						dem = min;
				}
				hien.SetActive (true);
		Transform box = GameObject.Find ("phukien").transform;
		// The outer loop repeats the same inner pass once per child, so the result is the same as
		// one pass.
		foreach (Transform childMain in box.transform) {
			foreach (Transform childBox in box.transform ) {
				if( childBox.name == dem.ToString() ){
					childBox.gameObject.SetActive (true);

						}else{
				childBox.gameObject.SetActive (false);
					}
				}
		}
			
	}

}
