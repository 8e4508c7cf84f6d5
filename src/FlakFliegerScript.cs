/*
 * Turret that, while a target transform is within range, turns toward it and fires a missile clone
 * each time a frame counter passes the reload value, then removes itself once its height drops
 * below 10. Range and reload are read from GlobalVar only once in Start, so later changes to those
 * globals do not reach a turret that already exists.
 */
using UnityEngine;



public class FlakFliegerScript : MonoBehaviour
{
    [SerializeField] 
    Transform hFlieger;

    [SerializeField]
    ParticleSystem pSchuss;

    [SerializeField]
    GameObject hMissel;

    [SerializeField]
    AudioClip aShoot;


    int nDistance;
    int nLadezeit;
    int nLadezeitcouter;

    void Start()
    {
        pSchuss.Stop();
        nDistance = GlobalVar.globalMisselFliegerFlakDistance;
        nLadezeit = GlobalVar.globalMisselFliegerFlakLadezeit;
    }

    void LateUpdate()
    {
        var distance = Vector3.Distance(hFlieger.position, transform.position);

        if (distance < nDistance)
        {
            // Counts frames rather than seconds, and only while the target is in range; with a
            // reload of 30 the shot comes on the 31st in-range frame.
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
            transform.rotation = Quaternion.Slerp(transform.rotation, rotation, Time.deltaTime * 20.0f);
        }

        if (transform.position.y < 10)
        {
            Object.Destroy(this);
            Object.Destroy(gameObject);
        }

    }


}
