using UnityEngine;

/// <summary>
/// One script serves both zone types: errou marks the miss zone, and otherwise it is a hit zone.
/// </summary>
public class Magia3Alvo : MonoBehaviour {
	
	
	public bool errou;
	public bool errado;
	public bool ativo;
	public GameObject bola;
	
	void OnTriggerEnter2D(Collider2D other) {
		//se a area for a de erro
		if(errou){
			//e o contato com um objeto for com uma bola a magia e abortada
			if(other.gameObject.tag=="bola"){errado=true;}
			//se nao for uma bola continua
			else{errado=false;}
		}
		//se a area for a de acerto
		else
		{
			//e o contato com um objeto for com uma bola a magia continua
			if(other.gameObject.tag=="bola"){bola=other.gameObject;ativo=true;}
			//se nao for uma bola e abortada
			else{ativo=false;}
		}
    }
	//quando a bola sai da area (ou e destruida) a area volta a ficar vazia
	void OnTriggerExit2D(Collider2D other) {
		if(other.gameObject.tag=="bola"){ativo=false;errado=false;}
	}
}
