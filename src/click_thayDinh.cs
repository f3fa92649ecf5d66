/*
 * Toggles a stud choice in hat_dinh for the current nail. It also replays the click sound and the
 * star, redraws, and shows hien.
 */
using UnityEngine;

public class click_thayDinh : MonoBehaviour {
	public GameObject hien;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	
	void OnMouseDown(){
				Transform souclick1 = GameObject.Find ("souclick").transform;
				souclick1.audio.Play ();
				// Studs change only when the nail has a shape. If the shape is null or empty,
				// hat_dinh stays as it is, but the redraw below still runs.
				if(controll.hinh_dang[controll.num_ngon]!= null && controll.hinh_dang[controll.num_ngon]!= string.Empty ){
			// A second click on the same stud clears it to an empty string.
			if(controll.hat_dinh[controll.num_ngon] == this.name){
				controll.hat_dinh[controll.num_ngon] = string.Empty;
						} else if(controll.hat_dinh[controll.num_ngon] != this.name){
				controll.hat_dinh[controll.num_ngon] = this.name;
						} 


					}
				Transform check = GameObject.Find ("sao").transform.FindChild ("1").transform;
				check.gameObject.SetActive (false);
				check.gameObject.SetActive (true);
			GameObject.Find("total").GetComponent<controll>().thay_tong();
				hien.SetActive(true);
	}

}
