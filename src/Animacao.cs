/*
 * Clears the animation flags that Batalha sets to true and copies into its Animators every frame,
 * so each animation's bool turns off when the matching public method here is called.
 */
using UnityEngine;

using UnityEngine.UI;

public class Animacao : MonoBehaviour {
	
	private Batalha batalha;
	
	void Start(){
		//find do componente batalha
		batalha = GameObject.Find("Batalha").GetComponent<Batalha>();
	}
	
	void Update () {

	}
	
	public void defesa(){
		batalha.animD=false;
	}
	
	public void magia1(){
		batalha.animM1=false;
	}
	
	public void magia2(){
		batalha.animM2=false;
	}
	
	public void magia3(){
		batalha.animM3=false;
	}
	
	

	public void aura(){
		batalha.animA=false;
	}
	
	public void ataque(){
		batalha.animAtaque=false;
	}
}
