/*
 * Switches the scene cameras so that only the ones matching the scene number in Save.cena are
 * active. The check runs every frame, so a change to cena takes effect on the next Update. Scene 5
 * is the one case with two cameras, ordered by depth.
 */
using UnityEngine;

public class CamControle : MonoBehaviour {
    //variaveis
    GameObject c1;
    GameObject c2;
    GameObject c3;
    GameObject c4;
    GameObject c5a;
    GameObject c5b;
    GameObject c6;
    GameObject c7;
    GameObject c8;
    GameObject c9;
    GameObject c10;
    GameObject c11;
    Save s;
    /// <summary>
    /// Runs before Update hides any camera; GameObject.Find skips inactive objects, so these
    /// lookups must happen while all cameras are still active.
    /// </summary>
    void Start () {
        //referencia
        s = GameObject.Find ("Save").GetComponent<Save>();
        //atribui o objeto na variavel
        c1 = GameObject.Find("cam1");
        c2 = GameObject.Find("cam2");
        c3 = GameObject.Find("cam3");
        c4 = GameObject.Find("cam4");
        c5a = GameObject.Find("cam5a");
        c5b = GameObject.Find("cam5b");
        c6 = GameObject.Find("cam6");
        c7 = GameObject.Find("cam7");
        c8 = GameObject.Find("cam8");
        c9 = GameObject.Find("cam9");
        c10 = GameObject.Find("cam10");
        c11 = GameObject.Find("cam11");
    }
	void Update () {
		//organiza a camera 5 de forma da cena 5a aparecer na frente da 5b
		c5a.GetComponent<Camera>().depth = 2;
		c5b.GetComponent<Camera>().depth = 1;
		//se estiver na cena determinada, a camera correspondente e exibida
		if(s.cena==1){c1.SetActive(true);}else{c1.SetActive(false);}
		if(s.cena==2){c2.SetActive(true);}else{c2.SetActive(false);}
		if(s.cena==3){c3.SetActive(true);}else{c3.SetActive(false);}
		if(s.cena==4){c4.SetActive(true);}else{c4.SetActive(false);}
		if(s.cena==5){c5a.SetActive(true);}else{c5a.SetActive(false);}
		if(s.cena==5){c5b.SetActive(true);}else{c5b.SetActive(false);}
		if(s.cena==6){c6.SetActive(true);}else{c6.SetActive(false);}
		if(s.cena==7){c7.SetActive(true);}else{c7.SetActive(false);}
		if(s.cena==8){c8.SetActive(true);}else{c8.SetActive(false);}
		if(s.cena==9){c9.SetActive(true);}else{c9.SetActive(false);}
		if(s.cena==10){c10.SetActive(true);}else{c10.SetActive(false);}
		if(s.cena==11){c11.SetActive(true);}else{c11.SetActive(false);}
		
	}
}
