using UnityEngine;

public class LookAtBehaviour : MonoBehaviour
{
    public Transform Target;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // With no target assigned the object keeps its current rotation.
        if (Target != null)
        {
            transform.LookAt(Target);
        }
    }
}
