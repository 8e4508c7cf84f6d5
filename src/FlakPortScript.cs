/*
 * Stationary gun emplacement that aims and fires at a target like the other flak scripts, but
 * reads range and reload from GlobalVar every frame and carries its own health bar. Missile
 * collisions raise a hit total, and OnCollisionEnter writes 100 minus that total into the slider.
 * Once the slider falls under 5, LateUpdate spawns an explosion and a points popup, adds 200 to
 * the global score and destroys the object.
 */
using UnityEngine;
using UnityEngine.UI;


public class FlakPortScript : MonoBehaviour
{

    [SerializeField] 
    Transform hFlieger;
    
    [SerializeField]
    ParticleSystem pSchuss;

    [SerializeField]
    GameObject hMissel;

    [SerializeField]
    AudioClip aShoot;
    
    [SerializeField]
    GameObject hExplosion;

    [SerializeField]
    GameObject hPunkte;


    [SerializeField]
    Camera hCam;
    [SerializeField]
    Canvas hProgressbar;
    [SerializeField]
    Slider hSlider;

    int nDistance;
    int nLadezeit;
    int nLadezeitcouter;

    float nCoutTreffer;
    [SerializeField]
    float nTrefferFaktor = 8;
    float nLife = 100;


    void Start()
    {
        pSchuss.Stop();
    }

    void LateUpdate()
    {

        nDistance = GlobalVar.globalMisselFlackDistance;
        nLadezeit = GlobalVar.globalMisselFlackLadezeit;

        var distance = Vector3.Distance(hFlieger.position, transform.position);

        if (distance < nDistance)
        {
            nLadezeitcouter++;
            if (nLadezeitcouter > nLadezeit)
            {
                AudioSource.PlayClipAtPoint(aShoot, transform.position);

                GameObject hMissel1 = Instantiate(hMissel, transform.position, transform.rotation);
                hMissel1.SetActive(true);
                Destroy(hMissel1, 2);

                pSchuss.Stop();
                pSchuss.Play();

                nLadezeitcouter = 0;
            }

            Quaternion rotation = Quaternion.LookRotation(hFlieger.transform.position - transform.position);
            transform.rotation = Quaternion.Slerp(transform.rotation, rotation, Time.deltaTime * 30.0f);

            // Turns the health bar toward the camera, but only while the target is in range.
            hProgressbar.transform.LookAt(hCam.transform.position);
        }


        // With the default factor of 8, eleven hits leave 12 and the twelfth leaves 4, which
        // triggers this block.
        if (hSlider.value < 5)
        {

            GameObject hExplosion1 = Instantiate(hExplosion, transform.position, transform.rotation);
            hExplosion1.SetActive(true);
            Destroy(hExplosion1, 8);
            
            GlobalVar.globalPunkte = GlobalVar.globalPunkte + (200);
            GameObject hPunkte1 = Instantiate(hPunkte, transform.position, transform.rotation);
            hPunkte1.SetActive(true);
            Destroy(hPunkte1, 5);

            Destroy(this);
            Destroy(gameObject);
        }

    }
    
    void OnCollisionEnter(Collision collisionInfo)
    {
        if (collisionInfo.collider.name == "Missel(Clone)" || collisionInfo.collider.name == "Missel")
        {
            
            nCoutTreffer = nCoutTreffer + nTrefferFaktor;

            // Once the slider has reached 0, further hits no longer change it.
            if (hSlider.value > 0)
            {
                hSlider.value = nLife - nCoutTreffer;
            }

        }

    }

}
