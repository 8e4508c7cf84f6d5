using UnityEngine;


public class SiloExplosionScript : MonoBehaviour
{
    [SerializeField]
    private AudioSource aExplosionSource;

    // Start is called before the first frame update
    void Start()
    {
        // Start runs once, so the sound plays on first activation only.
        aExplosionSource.Play();
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
