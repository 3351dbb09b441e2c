/*
 * Loads the mundo scene five seconds after this object starts.
 */
using UnityEngine;

public class Logo : MonoBehaviour {

	public GameObject logo;
	
	void Start () {
		Invoke("chamaMundo", 5f);
	}
	
	void Update () {
	
	}
	
	void chamaMundo(){
		Application.LoadLevel("mundo");
	}
}
