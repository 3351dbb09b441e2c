using UnityEngine;

public class Fogueira : MonoBehaviour {

    //variaveis publicas
	public GameObject ativar;
	    
	void Start () {
	    //oculta a indicacao no inicio
        ativar.SetActive(false);
    }

	void Update () {
	    
	}

    //detecta quando o player esta prox da fogueira
    void OnTriggerStay2D(Collider2D other) {
        //se o jogador entrar em contato com o objeto
        if (other.gameObject.tag == "Player")
        {
            //verifica se o player esta sentado
            if (other.gameObject.GetComponent<Player>().sentado)
            {
                //ativa a indicacao
                if (ativar)
                {
                    ativar.SetActive(true);
                }
            }
            //caso o player esteja em pe a indicacao fica oculta
            else
            {
                //desativa a indicacao
                if (ativar)
                {
                    ativar.SetActive(false);
                }
            }
        }
        //se nao for o player desativa a indicacao
        else
        {
            //desativa a indicacao
            if (ativar)
            {
                ativar.SetActive(false);
            }
        }
    }

}
