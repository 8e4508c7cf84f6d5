using UnityEngine;

public class TextureRotationScript : MonoBehaviour
{
    [SerializeField] private Transform hClient;

    // Start is called before the first frame update
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
        // This object turns at 30 degrees per second, and hClient turns the other way at 50 about
        // its own axis.
        transform.Rotate(0, 30 * Time.deltaTime, 0);
        hClient.transform.Rotate(0, -50 * Time.deltaTime, 0);
    }
}
