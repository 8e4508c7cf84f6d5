/*
 * Plays the explosion sound once when the object is created.
 */
using UnityEngine;


public class FlugExplosionScript : MonoBehaviour
{

    [SerializeField]
    AudioSource aExplosionSource;

    void Start()
    {
        aExplosionSource.Play();
    }

    
    void Update()
    {
		
    }
}
