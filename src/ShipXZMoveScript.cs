using UnityEngine;


public class ShipXZMoveScript : MonoBehaviour
{

    [SerializeField]
    private float nSpeed = 1;

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
       // Moves along its own forward axis at nSpeed units per second, independent of frame rate.
       transform.position += transform.forward * Time.deltaTime*nSpeed;
    }
}
