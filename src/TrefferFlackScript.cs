/*
 * On start, plays one of four explosion clips at the object's position, then restarts its particle
 * system every frame.
 */
using UnityEngine;


public class TrefferFlackScript : MonoBehaviour
{

    [SerializeField]
    private AudioClip aExplosionSound0;
    [SerializeField]
    private AudioClip aExplosionSound1;
    [SerializeField]
    private AudioClip aExplosionSound2;
    [SerializeField]
    private AudioClip aExplosionSound3;
    [SerializeField]
    private ParticleSystem pTreffer;
    // Start is called before the first frame update
    void Start()
    {
        pTreffer.Stop();
         // Integer Random.Range excludes the upper bound, so it yields 0 to 3; a 0 goes to the
         // default branch and plays aExplosionSound0.
         switch (Random.Range(0, 4))
        {
            case 1:
                // PlayClipAtPoint plays through a temporary audio source at full volume, separate
                // from this object.
                AudioSource.PlayClipAtPoint(aExplosionSound1, transform.position, 1);
                break;
            case 2:
                AudioSource.PlayClipAtPoint(aExplosionSound2, transform.position, 1);
                break;
            case 3:
                AudioSource.PlayClipAtPoint(aExplosionSound3, transform.position, 1);
                break;
            default:
                AudioSource.PlayClipAtPoint(aExplosionSound0, transform.position, 1);
                break;
        }

    }

    // Update is called once per frame
    void Update()
    {
        // Stop followed by Play restarts the emission every frame.
        pTreffer.Stop();
        pTreffer.Play();
    }
}
