/*
 * Freighter that drifts toward negative z every physics step, counts missile collisions into a hit
 * total, and shows health as 100 minus that total on a camera-facing slider. FixedUpdate escalates
 * by slider value: a first fire under 50, a second fire and a one-time damaged texture under 30,
 * and under 5 a single sinking event worth 100 points. After that event the hull descends 0.03 per
 * step while tilting, until it is destroyed below y = -150.
 */
using UnityEngine;
using UnityEngine.UI;


public class FrachterMainScript : MonoBehaviour
{

    [SerializeField]
    GameObject hExplosion;

    [SerializeField]
    GameObject hFoam;

    [SerializeField]
    ParticleSystem hFire1;

    [SerializeField]
    ParticleSystem hFire2;

    [SerializeField]
    Camera hCam;
    [SerializeField]
    Canvas hProgressbar;
    [SerializeField]
    Slider hSlider;

    [SerializeField]
    Texture hTextureDestroy;

    [SerializeField]
    AudioSource aUntergangSource;

    [SerializeField]
    GameObject hPunkte;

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
        hFire2.Stop();

        bUntergang = false;
        bTreffer = false;
        nUntergangY = 0;
    }

    void FixedUpdate()
    {

        if (bTreffer)
        {
            // Unlike the other ship scripts, this spawns the explosion at the hull's own position
            // with no random offset.
            GameObject hExplosion1 = Instantiate(hExplosion, transform.position, transform.rotation);
            hExplosion1.SetActive(true);
            Destroy(hExplosion1, 8);

            bTreffer = false;
        }

        // The guard keeps the initial total of 0 from matching. With factor 2.5, eight hits reach
        // 20, which triggers and lifts the total to 25, so it cannot fire twice at the same value.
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

            // Stops a fire once its emitter has sunk below y = 1 along with the hull.
            if (hFire1.gameObject.transform.position.y < 1)
            {
                hFire1.Stop();
            }

        }

        if (hSlider.value < 30)
        {

            hFire2.Play();
            hFire2.gameObject.SetActive(true);

            if (!bTextureWechsel)
            {
                GetComponent<Renderer>().material.mainTexture = hTextureDestroy;
                bTextureWechsel = true;
            }

            if (hFire2.gameObject.transform.position.y < 1)
            {
                hFire2.Stop();
            }
        }

        if (hSlider.value < 5)
        {
            if (nUntergangY > 0)
            {
                transform.Rotate(0.0f - (Time.deltaTime), 0.0f, 0.0f);
            }


            hProgressbar.gameObject.SetActive(false);

            if (!bUntergang)
            {
                GlobalVar.globalUntergang++;
                aUntergangSource.Play();
                nUntergangY = 0.03f;
                GlobalVar.globalPunkte = GlobalVar.globalPunkte + (100);

                hFoam.gameObject.SetActive(false);

                GameObject hPunkte1 = Instantiate(hPunkte, transform.position, transform.rotation);
                hPunkte1.SetActive(true);
                Destroy(hPunkte1, 5);

                bUntergang = true;
            }

        }

        transform.position = new Vector3(transform.position.x, transform.position.y - nUntergangY, transform.position.z - nSpeed);

        // At 0.03 per step the hull needs 5,000 physics steps to fall from y 0 to -150.
        if (transform.position.y < -150)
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
