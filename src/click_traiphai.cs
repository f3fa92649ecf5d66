/*
 * Left and right arrows switch between the two children "1" and "2" under khung_icon/vongchan.
 * Each arrow instance keeps its own t.
 */
using UnityEngine;

public class click_traiphai : MonoBehaviour {
		// Use this for initialization
		 public int t;
		void Start () {
		
		}
		
		// Update is called once per frame
		void Update () {
		
		}
		
		void OnMouseDown(){
		// "phai" steps forward and "trai" steps back.
		if (this.name == "phai") {
				t++;
		}
		if (this.name == "trai") {
			
			t--;
		}

				// Wraps within 1 to 2. For example, 2 plus 1 gives 3 and becomes 1, and 1 minus 1
				// gives 0 and becomes 2. Either arrow therefore flips the choice.
				if (t > 2) {
						t =1 ;
				}
				if (t < 1) {
			t =2 ;
				}

		if(t==1){
		Transform vong1 = GameObject.Find ("khung_icon").transform.FindChild ("vongchan").transform.FindChild ("1").transform;
		vong1.gameObject.SetActive (true);
		Transform vong2 = GameObject.Find ("khung_icon").transform.FindChild ("vongchan").transform.FindChild ("2").transform;
		vong2.gameObject.SetActive (false);
		}
		if(t==2){
		Transform vong1 = GameObject.Find ("khung_icon").transform.FindChild ("vongchan").transform.FindChild ("1").transform;
		vong1.gameObject.SetActive (false);
		Transform vong2 = GameObject.Find ("khung_icon").transform.FindChild ("vongchan").transform.FindChild ("2").transform;
		vong2.gameObject.SetActive (true);
		}
	}
}
