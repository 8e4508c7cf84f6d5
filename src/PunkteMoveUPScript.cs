/*
 * Turns the object toward the camera each frame and moves it along its local up axis at 10 units
 * per second.
 */
using UnityEngine;


public class PunkteMoveUPScript : MonoBehaviour
{
     [SerializeField]
    private Camera hCam; 
    void Start()
    {
        
    }
    void Update()
    {
        transform.LookAt(hCam.transform.position);
        transform.position += transform.up * Time.deltaTime*10;
    }
}
