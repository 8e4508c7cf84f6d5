using UnityEngine;

public class SendPingScript : MonoBehaviour
{
    [SerializeField] private GameObject hSendData;

    // Start is called before the first frame update
    void Start()
    {
        // hSendData needs a component with a SendPing method, or SendMessage reports an error.
        hSendData.transform.SendMessage("SendPing");
    }

    // Update is called once per frame
    void Update()
    {

    }
}
