using UnityEngine;

public class more : MonoBehaviour {
	public string URL;
	// Use this for initialization
	void Start () {
	// Overwrites any URL given in the inspector.
	URL = "http://redirect.www.valmetia.com/com.valmetia.alicianailsalon";
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	void OnMouseDown(){
		// The device parameter is added on each click.
		Application.OpenURL(URL + "&device=UNITY_ANDROID");
	}
}
