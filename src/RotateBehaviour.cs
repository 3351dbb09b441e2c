using UnityEngine;

public class RotateBehaviour : MonoBehaviour
{
    public Vector3 RotationAmount;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // RotationAmount is in degrees per second, scaled by deltaTime to stay frame-rate
        // independent.
        transform.Rotate(RotationAmount * Time.deltaTime);
    }
}
