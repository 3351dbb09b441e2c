using UnityEngine;

public class Save : MonoBehaviour
{
    public float ataque = 2,hp = 10;
    public int exp, pedra;
    public float defesa;
    public int magia1,magia2,magia3;
    public bool boss;
    public int iniciativa;
    public int cena;
    public Vector3 localPlayer;

    void Awake() 
    {
        // Keeps stats and position alive across scene loads; a second Save in a later scene would
        // also persist.
        DontDestroyOnLoad(this.gameObject);
    }

    // Start is called before the first frame update
    void Start()
    {
      iniciativa = 4;
        
    }

    // Update is called once per frame
    void Update()
    {
        // Re-checked every frame, so boss stays true once five stones are reached even if pedra
        // drops.
        if(pedra >= 5){
          boss = true;
        }
    }
}
