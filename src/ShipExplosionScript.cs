using UnityEngine;


public class ShipExplosionScript : MonoBehaviour
{
    [SerializeField]
    private AudioSource aExplosionSource;

    // Use this for initialization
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
