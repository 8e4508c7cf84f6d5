/*
 * Ship that sails toward negative z every physics step and takes damage from missile collisions,
 * which OnCollisionEnter turns into a health slider value of 100 minus the hit total. FixedUpdate
 * reacts to that slider in stages: fire under 50, a damaged texture once under 30, and under 5 a
 * one-time sinking event worth 300 points. That event hides the bar and foam and starts the hull
 * descending and tilting until it is destroyed below y = -100. At certain hit totals an extra
 * explosion is spawned on the following step.
 */
using UnityEngine;
using UnityEngine.UI;


public class FletcherMainScript : MonoBehaviour
{

    [SerializeField]
    GameObject hExplosion;

    [SerializeField]
    GameObject hFoam;

    [SerializeField]
    Camera hCam;
    [SerializeField]
    Canvas hProgressbar;
    [SerializeField]
    Slider hSlider;

    [SerializeField]
    Texture hTextureDestroy;

    [SerializeField]
    ParticleSystem hFire1;

    [SerializeField]
    GameObject hPunkte;

    [SerializeField]
    AudioSource aUntergangSource;

    [SerializeField]
    float nSpeed = 0.1f;

    float nCoutTreffer;
    int nCoutUntergang;

    [SerializeField]
    float nTrefferFaktor = 0.5f;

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
            // Offsets the explosion along z by between -20 and +10, so it lands somewhere along
            // the hull.
            float nRange = Random.Range(0f, 30f);

            GameObject hExplosion1 = Instantiate(hExplosion, new Vector3(transform.position.x, transform.position.y, transform.position.z + (nRange-20)), transform.rotation);
            hExplosion1.SetActive(true);
            Destroy(hExplosion1, 8);

            bTreffer = false;
        }

        // The guard keeps the starting total of 0 from matching the modulo test. With factor 0.5
        // the fortieth hit makes 20, which matches, and the total jumps to 21 so the same value
        // cannot trigger again.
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
                // Tilting starts only on the step after sinking begins, because nUntergangY is set
                // further down.
                transform.Rotate(Time.deltaTime, 0.0f, 0.0f);
            }

            hProgressbar.gameObject.SetActive(false);

            if (!bUntergang)
            {
                GlobalVar.globalUntergang++;
                aUntergangSource.Play();
                nUntergangY = 0.03f;
                GlobalVar.globalPunkte = GlobalVar.globalPunkte + (300);

                hFoam.gameObject.SetActive(false);

                GameObject hPunkte1 = Instantiate(hPunkte, transform.position, transform.rotation);
                hPunkte1.SetActive(true);
                Destroy(hPunkte1, 5);

                bUntergang = true;
            }
        }

        // At 0.03 per step, sinking from y 0 to -100 takes about 3,334 physics steps.
        transform.position = new Vector3(transform.position.x, transform.position.y - nUntergangY, transform.position.z - nSpeed);

        if (transform.position.y < -100)
        {
            Destroy(this);
            Destroy(gameObject);
        }
    }

    void OnCollisionEnter(Collision collisionInfo)
    {
        if (collisionInfo.collider.name == "Missel(Clone)" || collisionInfo.collider.name == "Missel") {

            nCoutTreffer = nCoutTreffer + nTrefferFaktor;

            if (hSlider.value > 0)
            {
                hSlider.value = nLife - nCoutTreffer;

            }
        }

    }

}
