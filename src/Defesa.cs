using UnityEngine;

/// <summary>
/// Marks when an enemy attack is inside the block zone and keeps a reference to it so it can be
/// destroyed.
/// </summary>
public class Defesa : MonoBehaviour {
	
	public bool defesa;
	public GameObject tiro;
	private GameObject localInimigo;
	
	void Start () {
		localInimigo = GameObject.Find("localInimigo");
		//se torna a mesma altura do local dos ataques inimigos
		gameObject.transform.position=new Vector2(transform.position.x,localInimigo.transform.position.y);
	}
	

	void Update () {
		
	}
	//verifica se entrou em contato
	void OnTriggerEnter2D(Collider2D other) {
       //se o tag do outro objeto for um "ataque" retorna que ativou a defesa 
		if(other.gameObject.tag=="ataque"){tiro=other.gameObject;defesa=true;}
    }
	void OnTriggerExit2D(Collider2D other) {
       //se sair do contato retorna que a defesa nao foi ativada
		if(other.gameObject.tag=="ataque"){defesa=false;}
    }
}
