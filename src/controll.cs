/*
 * Holds the design chosen for each of ten nails in static arrays shared with the click scripts,
 * indexed by num_ngon, and redraws it. thay_tong updates the large preview under ngonchan_main,
 * then calls thay_ngon for the matching small nail under ngon_be. The apply methods copy the
 * current nail's choices and redraw several nails. Drawing shows the child whose name equals the
 * stored value and hides its siblings, so a null or empty value hides that whole group.
 */
using UnityEngine;

public class controll : MonoBehaviour {
	public GameObject ngonchan_main;
	/// <summary>
	/// Index of the current nail, 0 to 9, used by every array access here.
	/// </summary>
	public static int num_ngon;
	public GameObject ngon_be;
	void Start () {
	
	}

	/// <summary>
	/// Names of the nail objects under ngon_be. thay_ngon finds a nail by matching against this
	/// array.
	/// </summary>
	public static string[] ten_ngon = new string[10];
	public static string[] hinh_dang = new string[10];
	public static string[] mau_sac = new string[10];


	public static string[] hoa_van = new string[10];
	public static string[] hat_dinh = new string[10];

	public void apply_all () {
	
		// Fills every name, so each index maps to its nail even if that nail was never clicked.
		ten_ngon[0]= "mong1";
		ten_ngon[1]= "mong2";
		ten_ngon[2]= "mong3";
		ten_ngon[3]= "mong4";
		ten_ngon[4]= "mong5";
		ten_ngon[5]= "mong6";
		ten_ngon[6]= "mong7";
		ten_ngon[7]= "mong8";
		ten_ngon[8]= "mong9";
		ten_ngon[9]= "mong10";
		
		
		// Copies the current nail's four choices into all ten slots.
		for(int i=0;i<10;i++){
				controll.hinh_dang[i] = controll.hinh_dang[num_ngon];
				controll.mau_sac[i] = controll.mau_sac[num_ngon];
				controll.hoa_van[i] = controll.hoa_van[num_ngon];
				controll.hat_dinh[i] = controll.hat_dinh[num_ngon];
		}	


		// Redraws only the small nails. num_ngon is left at 9 afterwards.
		for(int i=0;i<10;i++){
			num_ngon = i;
			thay_ngon();
		}	
				
	}	
	public void apply_allfeet () {
		
		ten_ngon[0]= "mong1";
		ten_ngon[1]= "mong2";
		ten_ngon[2]= "mong3";
		ten_ngon[3]= "mong4";
		ten_ngon[4]= "mong5";
		ten_ngon[5]= "mong6";
		ten_ngon[6]= "mong7";
		ten_ngon[7]= "mong8";
		ten_ngon[8]= "mong9";
		ten_ngon[9]= "mong10";
		
		
		for(int i=0;i<10;i++){
			controll.hinh_dang[i] = controll.hinh_dang[num_ngon];
			controll.mau_sac[i] = controll.mau_sac[num_ngon];
			controll.hoa_van[i] = controll.hoa_van[num_ngon];
			controll.hat_dinh[i] = controll.hat_dinh[num_ngon];
		}	
		
		// Redraws only the group of five that holds the current nail, although all ten slots were
		// overwritten above. The first loop leaves num_ngon at 4, so the second test fails. For
		// example, num_ngon 2 redraws 0 to 4, and num_ngon 7 redraws 5 to 9 and ends at 9.
		if(num_ngon>= 0 && num_ngon<5 ){
		for(int i=0;i<5;i++){
			num_ngon = i;
			thay_ngon();
		}	
	}
		if(num_ngon>= 5 && num_ngon<10 ){
			for(int i=5;i<10;i++){
				num_ngon = i;
				thay_ngon();
			}	
		}
		
	}	



	/// <summary>
	/// Under the preview, shows the shape child that matches, with its color and pattern, and hides
	/// the other shapes.
	/// </summary>
	public void thay_tong () {
		foreach (Transform childMain in ngonchan_main.transform) {
			if(childMain.name ==hinh_dang[num_ngon]){
				childMain.gameObject.SetActive (true);
				
					foreach (Transform nail_nail_end1 in childMain.FindChild("maumong")) {
						if(nail_nail_end1.name ==mau_sac[num_ngon]){
							nail_nail_end1.gameObject.SetActive (true);
						}else{
							nail_nail_end1.gameObject.SetActive (false);
						}
					}	
					
					foreach (Transform nail_nail_end1 in childMain.FindChild("hoavan")) {
						if(nail_nail_end1.name ==hoa_van[num_ngon]){
							nail_nail_end1.gameObject.SetActive (true);
						}else{
							nail_nail_end1.gameObject.SetActive (false);
						}
					}	
			}else if(childMain.name =="hatdinh"){
					foreach (Transform nail_nail_end1 in childMain) {
							if(nail_nail_end1.name ==hat_dinh[num_ngon]){
								nail_nail_end1.gameObject.SetActive (true);
							}else{
								nail_nail_end1.gameObject.SetActive (false);
							}
						}	
				}else{
								childMain.gameObject.SetActive (false);
						}
		
		}
		thay_ngon ();
	}

	void thay_ngon () {
				
				foreach (Transform nail_nail in ngon_be.transform) {
						// Only the nail named by ten_ngon[num_ngon] is touched; it is drawn with
						// the same rules as the preview.
						if(nail_nail.name ==ten_ngon[num_ngon]){
								foreach (Transform nail_nail_end in nail_nail) {
										if(nail_nail_end.name ==hinh_dang[num_ngon]){
												nail_nail_end.gameObject.SetActive (true);
												foreach (Transform nail_nail_end1 in nail_nail_end.FindChild("maumong")) {
														if(nail_nail_end1.name ==mau_sac[num_ngon]){
																nail_nail_end1.gameObject.SetActive (true);
														}else{
																nail_nail_end1.gameObject.SetActive (false);
														}
												}	
												
												foreach (Transform nail_nail_end1 in nail_nail_end.FindChild("hoavan")) {
														if(nail_nail_end1.name ==hoa_van[num_ngon]){
																nail_nail_end1.gameObject.SetActive (true);
														}else{
																nail_nail_end1.gameObject.SetActive (false);
														}
												}	
										}else if(nail_nail_end.name =="hatdinh"){
												foreach (Transform nail_nail_end1 in nail_nail_end) {
														if(nail_nail_end1.name ==hat_dinh[num_ngon]){
																nail_nail_end1.gameObject.SetActive (true);
														}else{
																nail_nail_end1.gameObject.SetActive (false);
														}
												}	
										}else{
												nail_nail_end.gameObject.SetActive (false);
										}
								}
						}
				}
		}
		

		
}
