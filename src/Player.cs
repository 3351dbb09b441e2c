/*
 * Moves a 2D character sideways from the Horizontal input axis, turns it to face the way it moves,
 * and copies its four bool fields into Animator parameters of the same names. It shares state with
 * the Save component on the object named "Save". At start the position is restored from Save.
 * Trigger contacts write the current scene id and the player's position back into Save.
 */
using UnityEngine;
using UnityEngine.UI;

public class Player : MonoBehaviour
{
    public int pedra;
    public float vel;
    public bool run;
    public bool sentado;
    public bool chargi;
    public bool deslise;
                        private Animator anim;
                        private Save s;

    void Start()
    {
                        s = GameObject.Find("Save").GetComponent<Save>();
                        anim = this.gameObject.GetComponent<Animator>();   
                        this.gameObject.transform.position = s.localPlayer;
    }

    // Update is called once per frame
    void Update()
    {
                        // These parameters are sent before this frame's input updates the flags,
                        // so the Animator receives values set during the previous frame.
                        anim.SetBool("run", run);
                        anim.SetBool("sentado", sentado);
                        anim.SetBool("chargi", chargi);
                        anim.SetBool("deslise", deslise);
 
                        // Holding A and D together sets sentado; it is cleared on any frame where
                        // both are not held.
                        if(Input.GetKey(KeyCode.A) && Input.GetKey(KeyCode.D)){
                            sentado = true;
                        }else{
                            sentado = false;
                        }

                        // run is cleared only when the axis is exactly zero; any nonzero value
                        // sets it again below.
                        if(Input.GetAxisRaw("Horizontal") == 0){
                            run = false;
                        }

                        if(Input.GetAxisRaw("Horizontal") > 0){
                            transform.Translate(Vector3.right * Time.deltaTime * vel);
                            transform.eulerAngles = new Vector3 (0, 0, 0); 
                            run = true;                                                
                        }
                        if(Input.GetAxisRaw("Horizontal") < 0){
                            // Translate uses local space by default, so after the 180-degree Y
                            // turn, local right points to world left and this same call moves the
                            // player left.
                            transform.Translate(Vector3.right * Time.deltaTime * vel);
                            transform.eulerAngles = new Vector3 (0, 180, 0); 
                            run = true;
                        }
                        
    }

          void OnTriggerEnter2D (Collider2D other) {

                              if(other.gameObject.tag == "cam"){
                                // The "cam" trigger must carry a CenaId component; its id becomes
                                // the saved scene.
                                s.cena = other.gameObject.GetComponent<CenaId>().id;
                              }

                              if(other.gameObject.tag == "savePoint"){
                                s.localPlayer = this.gameObject.transform.position;
                                print("salvou local " + s.localPlayer);
                              }
    }

          void OnTriggerStay2D (Collider2D other) {

                              // This runs on every physics step while the player overlaps a
                              // slider, so deslise follows the D key live; leaving the slider
                              // clears it.
                              if(other.gameObject.tag == "slider"){

                                  if(Input.GetKey(KeyCode.D)){
                                    deslise = true;
                                  }else{
                                    deslise = false;
                                  }
                                
                              }
    }

          void OnTriggerExit2D (Collider2D other) {

                              if(other.gameObject.tag == "slider"){
                                deslise = false;
                              }
    }
  

}
