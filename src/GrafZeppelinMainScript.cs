/*
 * Moves the object along positive z by nSpeed every rendered frame, so its speed follows the frame
 * rate.
 */
using UnityEngine;

public class GrafZeppelinMainScript : MonoBehaviour
{
    
    [SerializeField]
    float nSpeed = 0.05f;


    void Start()
    {
     }

    void Update()
    {
        transform.position = new Vector3(transform.position.x, transform.position.y, transform.position.z + nSpeed);
    }


}
