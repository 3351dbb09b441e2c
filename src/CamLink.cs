using UnityEngine;

/// <summary>
/// Each frame the camera moves 5·deltaTime of the remaining distance toward the active side, which
/// gives an ease-out pan between turns.
/// </summary>
public class CamLink : MonoBehaviour {

    /* Script responsavel por mover a camera durante a batalha,
    inicia no layer do player e se move na direcao do inimigo */
	
	//referencias
	public Transform player;
	public Transform inimigo;
	public Batalha b;
	
	void Start () {
		//referencia de batalha
		b = GameObject.Find("Batalha").GetComponent<Batalha> ();
		//referencia de layers da camera durante a batalha
		player = GameObject.Find("CamPlayer").GetComponent<Transform> ();
		inimigo = GameObject.Find("CamInimigo").GetComponent<Transform> ();
	}
	
	void Update () {
		//movimenta a camera
		//se for o turno do player
		if(b.turnoPlayer){transform.position = Vector3.Lerp(transform.position, player.position, 5 * Time.deltaTime);}else{transform.position = Vector3.Lerp(transform.position, inimigo.position, 5 * Time.deltaTime);}
	}
}
