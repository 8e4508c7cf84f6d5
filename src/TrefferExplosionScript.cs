using UnityEngine;


public class TrefferExplosionScript : MonoBehaviour
{
    [SerializeField]
    private  ParticleSystem ps;

    // Use this for initialization
    void Start()
    {
        ps.Stop();
    }

    // Update is called once per frame
    void Update()
    {
        // Play has no effect while the system is already playing, so this only restarts it after a
        // stop.
        ps.Play();
    }
}
