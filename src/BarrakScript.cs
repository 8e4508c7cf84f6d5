/*
 * Tracks damage to a stationary target through a world-space health slider. Each collision with an
 * object named Missel or Missel(Clone) adds nTrefferFaktor to a running hit total, and the slider
 * is set to 100 minus that total. LateUpdate turns the bar toward the camera and swaps in the
 * destroyed texture once the value drops below 30. Below 5 it spawns an explosion and a points
 * effect, adds 10 points and one target to the shared GlobalVar counters, and destroys itself.
 */
using UnityEngine;
using UnityEngine.UI;

public class BarrakScript : MonoBehaviour
{
    [SerializeField] float nTrefferFaktor = 20.0f;

    [SerializeField] Camera hCam;
    [SerializeField] Canvas hProgressbar;
    [SerializeField] Slider hSlider;
    [SerializeField] Texture hTextureDestroy;
    [SerializeField] GameObject hExplosion;
    [SerializeField] GameObject hPunkte;

    float nLife = 100.0f;
    /// <summary>
    /// Running damage sum. With the default factor of 20, four hits leave the slider at 20 and the
    /// fifth writes 0, which is under the destruction threshold of 5.
    /// </summary>
    float nCoutTreffer = 0;

    bool bTextureWechsel;

    // Use this for initialization
    void Start()
    { 
    }

    private void LateUpdate()
    {
        //Talbstand zur Kamera für die Lief-Anzeige.

        hProgressbar.transform.LookAt(hCam.transform.position);

        //Life-Anzeige und die fallende TextureMap
        if (hSlider.value < 30)
        {
            // The flag limits the texture swap to the first frame below 30 instead of reassigning
            // the material every frame.
            if (bTextureWechsel == false)
            {
                GetComponent<Renderer>().material.mainTexture = hTextureDestroy;
                bTextureWechsel = true;
            }
        }

        //Nullstelle.

        if (hSlider.value < 5)
        {
            // The explosion and points objects are spawned as independent instances with their own
            // timed destruction, so they outlive this target when it is destroyed a few lines
            // later.
            GameObject tObject = Instantiate(hExplosion, transform.position, transform.rotation);
            tObject.SetActive(true);
            Destroy(tObject, 8.0f);

            GlobalVar.globalPunkte = GlobalVar.globalPunkte + 10;
            GlobalVar.globalZielObjekte++;

            //Punkte-Animation .
            GameObject tObjectPunkte = Instantiate(hPunkte, transform.position, transform.rotation);
            tObjectPunkte.SetActive(true);
            Destroy(tObjectPunkte, 5.0f);

            Destroy(this);
            Destroy(gameObject);
        }
    }

    //Auf Treffer Entscheiden. Dabei muss von den beiden Collidern der "Missel" dabei 
    // ein.
    private void OnCollisionEnter(Collision collisionInfo)
    {
        if (collisionInfo.collider.name == "Missel(Clone)" || collisionInfo.collider.name == "Missel")
        {
            nCoutTreffer = nCoutTreffer + nTrefferFaktor;

            // Once the slider has reached 0 further hits stop writing to it, though the total
            // keeps growing.
            if (hSlider.value > 0)
            {
                hSlider.value = nLife - nCoutTreffer;
            }
        }
    }

}
