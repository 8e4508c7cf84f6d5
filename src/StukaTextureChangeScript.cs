/*
 * Swaps the aircraft to a damaged texture once GlobalVar.globalLeben drops below 20. It uses the
 * same globalTexture index as StukaStartTextureScript, so the damaged version matches the texture
 * chosen at start.
 */
using UnityEngine;


public class StukaTextureChangeScript : MonoBehaviour
{
    [SerializeField]
    Texture hTextureDestroy1;
    [SerializeField]
    Texture hTextureDestroy2;
    [SerializeField]
    Texture hTextureDestroy3;
    [SerializeField]
    Texture hTextureDestroy4;
    [SerializeField]
    Texture hTextureDestroy5;
    [SerializeField]
    Texture hTextureDestroy6;
    [SerializeField]
    Texture hTextureDestroy7;

    private bool bTextureWechsel;
    void Start()
    {

    }
    // Update is called once per frame
    void Update()
    {
         // The threshold of 20 is above the 15 at which StukaExplosionScript starts the fire, so
         // the damaged texture appears first.
         if( GlobalVar.globalLeben <20 && (bTextureWechsel == false))
            {
                switch (GlobalVar.globalTexture)
                {    
                case 1: 
                        // Indices 1 to 7 pick hTextureDestroy1 to hTextureDestroy7 in order.
                        GetComponent<Renderer>().material.mainTexture = hTextureDestroy1;
                        break;   
                case 2: 
                        GetComponent<Renderer>().material.mainTexture = hTextureDestroy2;
                        break;
                case 3: 
                        GetComponent<Renderer>().material.mainTexture = hTextureDestroy3;
                        break;
                case 4: 
                        GetComponent<Renderer>().material.mainTexture = hTextureDestroy4;
                        break;
                case 5: 
                        GetComponent<Renderer>().material.mainTexture = hTextureDestroy5;
                        break;
                case 6: 
                        GetComponent<Renderer>().material.mainTexture = hTextureDestroy6;
                        break;
                case 7: 
                        GetComponent<Renderer>().material.mainTexture = hTextureDestroy7;
                        break;
                // Unknown indices fall back to the first damaged texture, matching the fallback in
                // StukaStartTextureScript.
                default:
                        GetComponent<Renderer>().material.mainTexture = hTextureDestroy1;
                         break;
                } 
                 // Set after the switch, so the texture is applied once and never reapplied.
                 bTextureWechsel=true;
            }
    }
}
