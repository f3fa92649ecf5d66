using UnityEngine;

/// <summary>
/// Has no behaviour. Attaching it only adds empty Start and Update calls.
/// </summary>
public class xetnutback : MonoBehaviour {
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	

}
