using UnityEngine;

public class DoorScript : MonoBehaviour
{
    bool opened;
    public Vector3 openPosition;
    public Vector3 closePosition;
    // Start is called before the first frame update
    void Start()
    {
        opened = false;
        closePosition = transform.position;
    }

    // Update is called once per frame
    void Update()
    {
        if (opened == false)
        {
            transform.position = Vector3.Lerp(transform.position, closePosition, Time.deltaTime * 5);
        }
        if (opened == true)
        {
            transform.position = Vector3.Lerp(transform.position, openPosition, Time.deltaTime * 5);
        }
    }
    private void OnVREnter()
    {
        opened = true;
    }
}
