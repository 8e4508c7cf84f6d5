/*
 * Picks the aircraft's texture once, on the first Update, from GlobalVar.globalTexture. Values 1
 * to 7 select the matching texture, and any other value falls back to hTexture1.
 */
using UnityEngine;


public class StukaStartTextureScript : MonoBehaviour
{
    [SerializeField]
    Texture hTexture1;
    [SerializeField]
    Texture hTexture2;
    [SerializeField]
    Texture hTexture3;
    [SerializeField]
    Texture hTexture4;
    [SerializeField]
    Texture hTexture5;
    [SerializeField]
    Texture hTexture6;
    [SerializeField]
    Texture hTexture7;

    private bool bTextureWechsel;
    void Start()
    {

    }
    void Update()
    {
        // bTextureWechsel makes the switch run once, so later changes to globalTexture are
        // ignored.
        if (bTextureWechsel == false)
            {
                switch (GlobalVar.globalTexture)
                {    
                case 1: 
                        // Reading Renderer.material gives this renderer its own material copy, so
                        // other objects sharing the material keep their texture.
                        GetComponent<Renderer>().material.mainTexture = hTexture1;
                        break;   
                case 2: 
                        GetComponent<Renderer>().material.mainTexture = hTexture2;
                        break;
                case 3: 
                        GetComponent<Renderer>().material.mainTexture = hTexture3;
                        break;
                case 4: 
                        GetComponent<Renderer>().material.mainTexture = hTexture4;
                        break;
                case 5: 
                        GetComponent<Renderer>().material.mainTexture = hTexture5;
                        break;
                case 6: 
                        GetComponent<Renderer>().material.mainTexture = hTexture6;
                        break;
                case 7: 
                        GetComponent<Renderer>().material.mainTexture = hTexture7;
                        break;
                // Zero, negative values and values above 7 all use the first texture.
                default:
                        GetComponent<Renderer>().material.mainTexture = hTexture1;
                         break;
                } 
                 bTextureWechsel = true;
            }
    }
}
