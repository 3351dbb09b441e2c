using UnityEngine;

public class AtaqueInimigo : MonoBehaviour {
	
	
	private float time;
	private float a;
	public float vel = 4;
	public Inimigo i;
	
	void Start () {
		i = GameObject.Find("Inimigo").GetComponent<Inimigo>();
		
		vel = i.vel;
	}
	

	/// <summary>
	/// The attack fades in during its first 0.2 s and fades out after 3/(vel/4) s; at vel 4 that is
	/// 3 s, at vel 10 it is 1.2 s.
	/// </summary>
	void Update () {
		time+=Time.deltaTime;
		//se move na direcao de acordo com a velocidade
		transform.Translate(Vector3.right * Time.deltaTime * vel);
		if (time<.2f){a+=Time.deltaTime*8;}
		// Lifetime scales the same way: 4 s at vel 4, 1.6 s at vel 10, so faster attacks cross the
		// screen in less time.
		if(time>(3/(vel/4))){a-=Time.deltaTime*4;}
		GetComponent<SpriteRenderer>().color=new Color(1,1,1,a);
		//para nao continuar sendo instanciado
		Destroy(gameObject,4/(vel/4));
	}
}
