/*
 * Anti-aircraft turret that, while the target is within range, slews toward it and fires a missile
 * clone, destroyed two seconds later, each time a frame counter exceeds the reload value. Range
 * and reload are re-read from GlobalVar every frame, so changing them affects turrets already
 * placed. The turret removes itself once it falls below y = -1.
 */
using UnityEngine;


public class FlakScript : MonoBehaviour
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

    // Use this for initialization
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
            // Slerp clamps its factor to 1, so at about 15 frames per second or fewer the turret
            // snaps straight onto the target.
            transform.rotation = Quaternion.Slerp(transform.rotation, rotation, Time.deltaTime * 15.0f);
        }

        if (transform.position.y < -1)
        {
            Object.Destroy(this);
            Object.Destroy(gameObject);
        }

    }


}
