/*
 * Small freighter that moves toward negative z each physics step and loses health from missile
 * collisions, with OnCollisionEnter writing 100 minus the hit total into a slider. FixedUpdate
 * escalates on that value: fire under 50, a damaged texture once under 30, and under 5 a one-time
 * sinking event worth 100 points. That event hides the bar and foam, then the hull descends and
 * tilts until it is destroyed below y = -50.
 */
using UnityEngine;
using UnityEngine.UI;


public class FrachterKleinScript : MonoBehaviour
{

    [SerializeField]
    GameObject hExplosion;

    [SerializeField]
    GameObject hFoam;

    [SerializeField]
    ParticleSystem hFire1;

    [SerializeField]
    Camera hCam;
    [SerializeField]
    Canvas hProgressbar;
    [SerializeField]
    Slider hSlider;

    [SerializeField]
    GameObject hPunkte;

    [SerializeField]
    Texture hTextureDestroy;

    [SerializeField]
    AudioSource aUntergangSource;

    [SerializeField]
    float nSpeed = 0.1f;

    float nCoutTreffer;
    int nCoutUntergang;

    [SerializeField]
    float nTrefferFaktor = 2.5f;

    bool bTreffer;
    bool bUntergang;
    float nUntergangY;
    bool bTextureWechsel;

    float nLife = 100;


    void Start()
    {
        aUntergangSource.Stop();

        hFire1.Stop();

        bUntergang = false;
        bTreffer = false;
        nUntergangY = 0;
    }

    void FixedUpdate()
    {

        if (bTreffer)
        {
            // A random z offset between -20 and +10 spreads the explosions along the hull.
            float nRange = Random.Range(0f, 30f);

            GameObject hExplosion1 = Instantiate(hExplosion, new Vector3(transform.position.x, transform.position.y, transform.position.z + (nRange-20)), transform.rotation);
            hExplosion1.SetActive(true);
            Destroy(hExplosion1, 8);

            bTreffer = false;
        }

        // The guard stops the starting total of 0 from passing the modulo test. With factor 2.5
        // the eighth hit gives 20, which triggers an explosion and bumps the total to 25; 20.5 is
        // never reached in steps of 2.5.
        if (nCoutTreffer > 10)
        {
            if ((nCoutTreffer % 20 == 0) || (nCoutTreffer % 20.5 == 0))
            {
                bTreffer = true;
                nCoutUntergang++;
                nCoutTreffer = nCoutTreffer + (nTrefferFaktor * 2);
            }
        }

        hProgressbar.transform.LookAt(hCam.transform.position);

        if (hSlider.value < 50)
        {
            hFire1.Play();
            hFire1.gameObject.SetActive(true);

            if (hFire1.gameObject.transform.position.y < 1)
            {
                hFire1.Stop();
            }

        }

        if (hSlider.value < 30 && !bTextureWechsel)
        {
            GetComponent<Renderer>().material.mainTexture = hTextureDestroy;
            bTextureWechsel = true;
        }

        if (hSlider.value < 5)
        {
            if (nUntergangY > 0)
            {
                // Tilts the opposite way to FletcherMainScript, and starts one step after sinking
                // begins.
                transform.Rotate(0.0f - (Time.deltaTime), 0.0f, 0.0f);
            }

            if (!bUntergang)
            {
                GlobalVar.globalUntergang++;
                aUntergangSource.Play();
                nUntergangY = 0.03f;
                GlobalVar.globalPunkte = GlobalVar.globalPunkte + (100);

                hFoam.gameObject.SetActive(false);

                hProgressbar.gameObject.SetActive(false);

                GameObject hPunkte1 = Instantiate(hPunkte, transform.position, transform.rotation);
                hPunkte1.SetActive(true);
                Destroy(hPunkte1, 5);

                bUntergang = true;
            }
        }

        transform.position = new Vector3(transform.position.x, transform.position.y - nUntergangY, transform.position.z - nSpeed);

        if (transform.position.y < -10)
        {
            // Deactivates the referenced points object, not the clone spawned above.
            hPunkte.gameObject.SetActive(false);
        }

        if (transform.position.y < -50)
        {
            Destroy(this);
            Destroy(gameObject);
        }

    }


    void OnCollisionEnter(Collision collisionInfo)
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
