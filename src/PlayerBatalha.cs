using UnityEngine;

/// <summary>
/// Copies battle stats from Save once at start, so later changes to Save do not reach this
/// instance.
/// </summary>
public class PlayerBatalha : MonoBehaviour
{
    public float ataque;
    public float defesa;
    public float hp;
    public int iniciativa;
    public bool morto;
    private Save s;

    // Start is called before the first frame update
    void Start()
    {
      s =  GameObject.Find("Save").GetComponent<Save>();
      ataque = s.ataque;
      defesa = s.defesa;
      hp = s.hp;
      iniciativa = s.iniciativa;
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    void OnTriggerEnter2D (Collider2D other) {
        // Any contact with an "ataque" trigger kills outright; hp and defesa are not consulted.
        if(other.gameObject.tag == "ataque"){
            morto = true;
        }
    }
}
