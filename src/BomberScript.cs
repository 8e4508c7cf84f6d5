/*
 * Drives a flying target that takes missile hits, shows smoke as its health slider falls and
 * crashes once it is destroyed. OnCollisionEnter lowers the slider by nTrefferFaktor per hit.
 * FixedUpdate reads the slider each physics step: it starts the first smoke below 50, and the
 * second smoke plus the damaged texture below 30. Below 5 it hides the bar, scores the kill once
 * through bAbschuss and sets a sink rate, so the plane descends while it keeps moving along
 * negative z. The nTreffer states 0, 1 and 2 let the explosion spawn only once.
 */
using UnityEngine;
using UnityEngine.UI;

public class BomberScript : MonoBehaviour
{
    [SerializeField] GameObject hExplosion;
    [SerializeField] ParticleSystem hFire1;
    [SerializeField] ParticleSystem hFire2;

    [SerializeField] Camera hCam;
    [SerializeField] Canvas hProgressbar;
    [SerializeField] Slider hSlider;
    [SerializeField] Texture hTextureDestroy;
    [SerializeField] GameObject hPunkte;

    [SerializeField] AudioSource aAbschussSource;

    [SerializeField] bool bImFlug;
    /// <summary>
    /// With the default of 12, seven hits leave 16 and the eighth gives 100 - 96 = 4, which is
    /// below the kill threshold of 5.
    /// </summary>
    [SerializeField] float nTrefferFaktor = 12.0f;
    [SerializeField] float nSpeed = 0.2f;

    float nLife = 100.0f;
    float nCoutTreffer = 0;


    int nTreffer;

    bool bAbschuss;
    /// <summary>
    /// Vertical drop per physics step. It stays 0 until the kill and is then 0.2, so the plane only
    /// loses height after it has been shot down.
    /// </summary>
    float nAbsturtzY;
    bool bTextureWechsel;

    // Use this for initialization
    void Start()
    {
        aAbschussSource.Stop();
        hFire1.Stop();
        hFire2.Stop();

        bAbschuss = false;
        nTreffer = 0;

        nAbsturtzY = 0.0f;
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

            // Stops this smoke once its emitter has sunk below height 1.
            if (hFire1.gameObject.transform.position.y < 1.0f)
            {
                hFire1.Stop();
            }
        }

        //Life-Anzeige und die fallende TextureMap
        if (hSlider.value < 30)
        {
            //Rauch aktivieren.

            hFire2.Play();
            hFire2.gameObject.SetActive(true);

            if (hFire2.gameObject.transform.position.y < 1.0f)
            {
                hFire2.Stop();
            }

            if (bTextureWechsel == false)
            {
                GetComponent<Renderer>().material.mainTexture = hTextureDestroy;
                bTextureWechsel = true;
            }
        }

        //Nullstelle.        
        if (hSlider.value < 5)
        {
            if (bImFlug == true)
            {
                // Pitching starts only after the kill has set a nonzero sink rate. Because
                // nAbsturtzY is assigned further down in this same block, the first rotation
                // happens on the following step.
                if(nAbsturtzY > 0)
                {
                    transform.Rotate(-Time.deltaTime*5, 0, 0);
                }
            }
            
            hProgressbar.gameObject.SetActive(false);

            // Arms the one-shot explosion handled below. That block moves nTreffer on to 2, and
            // nothing resets it, so the explosion never fires again.
            if (nTreffer == 0)
            {
                nTreffer = 1;
            }

            // bAbschuss makes the counters, the 300 points, the crash sound and the points effect
            // happen only on the first step below 5, even though this block runs on every step
            // after that.
            if (bAbschuss == false)
            {
                GlobalVar.globalAbschuss++;
                GlobalVar.globalZielObjekte++;

                nAbsturtzY = 0.2f;
                aAbschussSource.Play();

                GlobalVar.globalPunkte = GlobalVar.globalPunkte + 300;

                GameObject tObject = Instantiate(hPunkte, transform.position, transform.rotation);
                tObject.SetActive(true);
                Destroy(tObject, 5.0f);


                bAbschuss = true;
            }
        }

        if (nTreffer == 1)
        {
            GameObject tExplosion = Instantiate(hExplosion, transform.position, transform.rotation);
            tExplosion.SetActive(true);

            Destroy(tExplosion, 2.0f);

            nTreffer = 2;
        }

        // Only planes marked as flying move or are removed; with bImFlug false the target stays
        // where it is after being destroyed.
        if (bImFlug == true)
        {
            if (transform.position.y < -5)
            {
                Destroy(this);
                Destroy(gameObject);
            }
            // Moves nSpeed along negative z every step. Before the kill nAbsturtzY is 0, so the
            // height stays constant.
            transform.position = new Vector3(transform.position.x, transform.position.y - nAbsturtzY, transform.position.z - nSpeed);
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
