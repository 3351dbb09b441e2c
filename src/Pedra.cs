using UnityEngine;

/// <summary>
/// Stones must be collected in order: only the one whose id equals Save.pedra is shown and can be
/// picked up.
/// </summary>
public class Pedra : MonoBehaviour {
	
	public int id;
	public GameObject ativar;
	private Save s;
    public GameObject canvasFinal;

	void Start () {
		//desativa a caixinha de texto final
        canvasFinal.SetActive(false);
		//referencia save
		s = GameObject.Find ("Save").GetComponent<Save>();
	}

	void Update () {
		//ativa a indicacao da pedra quando esta for a proxima quest
		if(id==s.pedra){ativar.SetActive(true);}else{ativar.SetActive(false);}
        //se ja foram pegas todas as pedras
        if (s.pedra >= 5)
        {
            //ativa o texto
            canvasFinal.SetActive(true);
        }
	}
	
	void OnTriggerStay2D(Collider2D other) {
		//verifica se o player entrou em contato
		if(other.gameObject.tag=="Player" && id==s.pedra){
			//ativa a indicacao da caixinha de texto da pedra
			if(ativar){ativar.SetActive(true);}
			//destroi a pedra
			Destroy(this.gameObject);
			//incrementa o dado no save
			s.pedra+=1;
		}
	}
	
}
