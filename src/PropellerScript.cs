using UnityEngine;

public class PropellerScript : MonoBehaviour
{
    private float speed = 400;

    // Start is called before the first frame update
    void Start()
    {
    }
    // Update is called once per frame
    void Update()
    {
        // The propeller spins 400 degrees per second about local up, whatever the frame rate.
        transform.Rotate(Vector3.up * speed * Time.deltaTime);
    }
}
