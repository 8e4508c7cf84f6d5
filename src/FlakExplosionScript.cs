using UnityEngine;

public class FlakExplosionScript : MonoBehaviour
{
    [SerializeField] AudioSource aExplosionSource;

    // Use this for initialization
    void Start()
    {
        aExplosionSource.Play();

    }

    // Update is called once per frame
    void Update()
    {
    }
}
