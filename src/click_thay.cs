/*
 * Toggles a shape, color or pattern option for the nail in controll.num_ngon. The name of the
 * option's grandparent ("mong", "maumong" or "hoavan") selects which static array is edited. The
 * option's own name is stored there or cleared. The total component redraws afterwards.
 */
using UnityEngine;

public class click_thay : MonoBehaviour {
	public GameObject hien;
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	
	void OnMouseDown(){
				Transform souclick1 = GameObject.Find ("souclick").transform;
				souclick1.audio.Play ();
				
				// Turning the "1" star off and straight back on runs its disable and enable
				// callbacks again on every click.
				Transform check = GameObject.Find ("bg1").transform.FindChild ("sao").transform.FindChild ("1").transform;
				check.gameObject.SetActive (false);
				check.gameObject.SetActive (true);
				
				if (this.transform.parent.parent.name == "mong" ) {
						// Clicking the stored option clears it to an empty string; any other
						// option replaces it. For example, clicking "a" twice gives "a" and then
						// "".
						if( controll.hinh_dang[controll.num_ngon] == this.name){
							controll.hinh_dang[controll.num_ngon] = string.Empty;
						} else if(controll.hinh_dang[controll.num_ngon] != this.name){
							controll.hinh_dang[controll.num_ngon] = this.name;
						} 
				} else if (this.transform.parent.parent.name == "maumong" ) {
					if( controll.mau_sac[controll.num_ngon] == this.name){
							controll.mau_sac[controll.num_ngon] = string.Empty;
					}else if(controll.mau_sac[controll.num_ngon] != this.name){
							controll.mau_sac[controll.num_ngon] = this.name;
			}		
				} else if (this.transform.parent.parent.name == "hoavan" ) {
					if( controll.hoa_van[controll.num_ngon]== this.name){
							controll.hoa_van[controll.num_ngon]= string.Empty;
					}else if( controll.hoa_van[controll.num_ngon]!= this.name){
							controll.hoa_van[controll.num_ngon]= this.name;
		 	}					
		} 
				// Runs even when the grandparent matched none of the three names.
				GameObject.Find("total").GetComponent<controll>().thay_tong();
	}

}
