using UnityEngine;

public class abc : MonoBehaviour {
	// Use this for initialization
	void Start () {
	}

	// Update is called once per frame
	void Update () {
	
	}

	/// <summary>
	/// Only logs the int it receives.
	/// </summary>
	public void chondovat(int ten){
			Debug.Log(ten);
	}
}
