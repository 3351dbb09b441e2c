using UnityEngine;

/// <summary>
/// The name hides UnityEngine.Debug inside this project's code.
/// </summary>
public class Debug : MonoBehaviour {
	
	private bool batalhaOn;
	private bool mundoOn=true;
	void Start () {
		//chama o metodo RandomBatalha no tempo 20 e a essa invocacao a cada 5 segundos
		InvokeRepeating("randomBatalha",20f,5f);
	}

	public void chamarBatalha(){
		//ativa a batalha e vai para a cena bataolha
		batalhaOn=true;
		Application.LoadLevel("batalha");
		mundoOn=false;
	}
	public void chamarMundo(){
		//ativa o mundo e vai para o mundo
		mundoOn=true;
		Application.LoadLevel("mundo");
		batalhaOn=false;
	}
	
	public void randomBatalha(){
		//print para mostrar que o metodo foi chamado
		print("chamou batalha");
		//testa se esta no mundo
		if (Application.loadedLevelName == "mundo"){
			//randomiza um numero de 1 a 6
			int r = Random.Range(1, 7);
			//print para mostrar o numero gerado
			print(r);
			//se o numero for 2 chama a batalha
			if (r == 2)
			{
				chamarBatalha();
			}
		}
	}
	void Update () {
		
	}
	public void cancelaInvoke(){
		CancelInvoke();
	}
}
