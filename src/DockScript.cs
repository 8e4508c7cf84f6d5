/*
 * Handles a ship-like target that smokes, shows a damaged texture and sinks after missile hits.
 * Collisions with a Missel object subtract nTrefferFaktor per hit from a health of 100 shown on a
 * slider. FixedUpdate compares the slider against 50, 40 and 5 on every physics step. Below 5 the
 * ship sinks and tilts a little on each step, while bUntergang limits the explosion, scoring and
 * counter updates to the first such step. The object removes itself once it is below y -100.
 */
using UnityEngine;
using UnityEngine.UI;

public class DockScript : MonoBehaviour
{
    [SerializeField] GameObject hExplosion;
    [SerializeField] ParticleSystem hFire1;
    

    [SerializeField] Camera hCam;
    [SerializeField] Canvas hProgressbar;
    [SerializeField] Slider hSlider;
    [SerializeField] Texture hTextureDestroy;
    [SerializeField] GameObject hPunkte;

    /// <summary>
    /// The default of 12 means eight hits: 100 - 96 = 4, under the sinking threshold of 5.
    /// </summary>
    [SerializeField] float nTrefferFaktor = 12.0f;

    float nLife = 100.0f;
    float nCoutTreffer = 0;

    bool bUntergang;
 
    // Use this for initialization
    void Start()
    {
        hFire1.Stop();
    }

    private void FixedUpdate()
    {        
        //Talbstand zur Kamera für die Lief-Anzeige.
        hProgressbar.transform.LookAt(hCam.transform.position);

        //Rauch anzeige .
        if (hSlider.value < 50)
        {
            //Rauch aktivieren.

            hFire1.Play();
            hFire1.gameObject.SetActive(true);

            if (hFire1.gameObject.transform.position.y < 1.0f)
            {
                hFire1.Stop();
            }
        }

        //Life-Anzeige und die fallende TextureMap
        if (hSlider.value < 40)
        {                      
            // Unlike the other targets, there is no once-only flag here, so the texture is
            // assigned again on every step below 40.
            GetComponent<Renderer>().material.mainTexture = hTextureDestroy;           
        }

        //Nullstelle.        
        if (hSlider.value < 5)
        {
            // At 0.03 per fixed step, going from y 0 to below -100 takes 3334 steps.
            transform.position = new Vector3(transform.position.x, transform.position.y -0.03f, transform.position.z);
            transform.Rotate(Time.deltaTime, 0, 0);
            
            hProgressbar.gameObject.SetActive(false);

            if (bUntergang == false)
            {
                GameObject tExplosion = Instantiate(hExplosion, transform.position, transform.rotation);
                tExplosion.SetActive(true);

                Destroy(tExplosion, 8.0f);

                GlobalVar.globalZielObjekte++;
                GlobalVar.globalUntergang++;
                GlobalVar.globalPunkte = GlobalVar.globalPunkte + 200;

                GameObject tObject = Instantiate(hPunkte, transform.position, transform.rotation);
                tObject.SetActive(true);
                Destroy(tObject, 5.0f);

                bUntergang = true;
            }
        }

        // This check does not depend on health, so the object is removed whenever its height is
        // below -100.
        if (transform.position.y < -100)
        {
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

            if (hSlider.value > 0)
            {
                hSlider.value = nLife - nCoutTreffer;
            }
        }
    }

}
