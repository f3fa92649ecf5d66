/*
 * Makes the clicked nail the current one: it stores its index and name in controll's static state.
 * For the objects named mong1 to mong10, it also plays the click sound, leaves only this nail's
 * collider enabled, and shows bg_main's bg1 panel instead of bg2. It then asks the controll on
 * "total" to redraw for the new index.
 */
using UnityEngine;

public class click_ngonchan : MonoBehaviour {
	public static string ngonchan_hien;
	public GameObject ngonchan;
		public GameObject ngonchan2;
		/// <summary>
		/// Set per nail in the editor. It must be 0 to 9, or the array write below throws.
		/// </summary>
		public int indexNum;
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	


	void OnMouseDown(){
				controll.num_ngon = indexNum;
				controll.ten_ngon[indexNum] = this.name;
		Debug.Log ("kaka");
				if(this.name =="mong1" || this.name =="mong2" || this.name =="mong3" || this.name =="mong4" || this.name =="mong5" || this.name =="mong6" || this.name =="mong7" || this.name =="mong8" || this.name =="mong9" || this.name =="mong10" ){
						Transform souclick1 = GameObject.Find ("souclick").transform;
						souclick1.audio.Play ();
						GameObject box_ngonchan1 = GameObject.Find ("box_ngonchan");
						// With the other colliders off, only this nail takes clicks until
						// something turns them back on.
						foreach (Transform childMain in box_ngonchan1.transform ) {
								if( childMain.name == this.name){
									childMain.collider2D.enabled = true;
								}else{
									childMain.collider2D.enabled = false;
								}
						}
						Transform bgMain1 = GameObject.Find ("bg_main").transform.FindChild ("bg1").transform;
						bgMain1.gameObject.SetActive (true);
						Transform bgMain2 = GameObject.Find ("bg_main").transform.FindChild ("bg2").transform;
						bgMain2.gameObject.SetActive (false);
				}
		
		GameObject.Find("total").GetComponent<controll>().thay_tong();
	}
}
