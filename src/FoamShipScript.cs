/*
 * Scrolls the renderer's texture vertically by elapsed time times scrollSpeed; at 0.01 the texture
 * shifts one full tile every 100 seconds.
 */
using UnityEngine;


public class FoamShipScript : MonoBehaviour
{

    [SerializeField]
    float scrollSpeed = 0.01f;
    Renderer hFoam;
    

    void Start()
    {
        hFoam = GetComponent<Renderer>();
    }


    void Update()
    {
        float offset = Time.time * scrollSpeed;
        hFoam.material.mainTextureOffset = new Vector2(0, offset);
    }
}
