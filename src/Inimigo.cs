using UnityEngine;

/// <summary>
/// The monster's type is stored in i; Batalha passes it to the animator as "id".
/// </summary>
public class Inimigo : MonoBehaviour 
{

    /*script responsavel pela gerenciacao dos atributos do inimigo na batalha*/

    //variaveis
    public int i;
    public float ataque;
    public float defesa;
    public float hp;
    public float hpMax;
    public int iniciativa;
    public GameObject filho;
    public float vel = 4;
    private Transform tamanho;
    private Animator anim;

    //booleans
    bool morte;
    bool atak;
    Save s;
    
    void Start () 
    {
        //referencia do animator
        anim = gameObject.GetComponent<Animator>();
        //referencia do componente save
        s = GameObject.Find("Save").GetComponent<Save>();
        //pega a transform do filho chamado tamanho
        tamanho = filho.GetComponent<Transform>();
        //define como segundo a jogar
        iniciativa=1;
        //randomiza o mostro que aparece
        if(s.boss){i=2;}else{
        i = Random.Range(1,4);}
        //caracteristica do mostro chefe
        if(i==2 && s.boss){
            vel=10;
            // Only the boss sets hpMax. Other types keep the inspector value, and if that is 0 the
            // health bar divides by zero.
            hpMax=1000;
            //muda a cor
            gameObject.GetComponent<SpriteRenderer>().color = new Color(1, 0, 0, 1f);
            //muda o tamanho do inimigo
            gameObject.transform.localScale = new Vector2 (1.5f, 1.5f);}
        //caracteristica do mostro 2
        if(i==2 && !s.boss){vel=6;}
        //caracteristica do mostro 1
        if(i==1){vel=7;}
        //caracteristica do mostro 3
        if(i==3){vel=5;}

        //enche a vida
        hp=hpMax;
    }
	
	void Update () {
	    //funcao da barra de vida do inimigo
        if(hp>=0){
            //se o filho existir
            if(filho){
                //redimensiona em relacao a vida do inimigo
                tamanho.localScale=new Vector3(hp/hpMax*10, tamanho.localScale.y, 1);
            }
        }
        else{
            //se o inimigo morrer, o filho eh destruido
            Destroy(filho);
        }
    }
}
