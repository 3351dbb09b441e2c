/*
 * Rises three units per second; alpha climbs to about 1 by 0.5 s, holds, then fades after 1 s.
 */
using UnityEngine;

public class Magia3 : MonoBehaviour {
	
	private float time;
	private float a=0;
	
	
	void Update () {
		time+=Time.deltaTime;
		transform.Translate(Vector3.up * Time.deltaTime * 3);
		if (time<.5f){a+=Time.deltaTime*2;}
		if(time>1){a-=Time.deltaTime*2;}
		GetComponent<SpriteRenderer>().color=new Color(1,1,1,a);
		Destroy(gameObject,2);
	}
}
