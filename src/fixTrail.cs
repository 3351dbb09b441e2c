using UnityEngine;

public class fixTrail : MonoBehaviour
{
  TrailRenderer tr;
    // Start is called before the first frame update
    void Start()
    {
     tr = this.gameObject.GetComponent<TrailRenderer>();
     // Puts the trail on the "Player" sorting layer at order 10 so it draws in front of other
     // sprites.
     tr.sortingLayerName = "Player";
     tr.sortingOrder = 10;
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
