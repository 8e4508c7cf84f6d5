/*
 * Puts one of seven textures on this object's material every frame, chosen by
 * GlobalVar.globalTexture, so a change to that global shows on the next frame.
 */
using UnityEngine;

public class StukaTextureEditScript : MonoBehaviour
{
    /// <summary>
    /// Also serves as the fallback texture for out-of-range selections.
    /// </summary>
    [SerializeField] private Texture hTexture1;
    [SerializeField] private Texture hTexture2;
    [SerializeField] private Texture hTexture3;
    [SerializeField] private Texture hTexture4;
    [SerializeField] private Texture hTexture5;
    [SerializeField] private Texture hTexture6;
    [SerializeField] private Texture hTexture7;

    // Start is called before the first frame update
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
        // Values 1 to 7 pick hTexture1 to hTexture7.
        switch (GlobalVar.globalTexture)
        {
            case 1:
                gameObject.GetComponent<Renderer>().material.mainTexture = hTexture1;
                break;
            case 2:
                gameObject.GetComponent<Renderer>().material.mainTexture = hTexture2;
                break;
            case 3:
                gameObject.GetComponent<Renderer>().material.mainTexture = hTexture3;
                break;
            case 4:
                gameObject.GetComponent<Renderer>().material.mainTexture = hTexture4;
                break;
            case 5:
                gameObject.GetComponent<Renderer>().material.mainTexture = hTexture5;
                break;
            case 6:
                gameObject.GetComponent<Renderer>().material.mainTexture = hTexture6;
                break;
            case 7:
                gameObject.GetComponent<Renderer>().material.mainTexture = hTexture7;
                break;
            // Any other value, 0 included, shows hTexture1.
            default:
                gameObject.GetComponent<Renderer>().material.mainTexture = hTexture1;
                break;
        }
    }
}
