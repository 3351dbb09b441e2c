/*
 * Each frame finds "Player" and moves this camera toward that object's x, its y plus altura, and
 * the camera's own z; vel times frame time sets the fraction moved.
 */
using UnityEngine;

public class camera : MonoBehaviour
{
    GameObject target;
    public float vel = 5;
    Vector3 novo;
    public float altura = 3;

    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
      target = GameObject.Find("Player");
      if(target){
      novo.x = target.transform.position.x;
      novo.y = target.transform.position.y + altura;
      novo.z = transform.position.z;

      transform.position = Vector3.Lerp(transform.position,novo,vel*Time.deltaTime);
      }
    }
}
