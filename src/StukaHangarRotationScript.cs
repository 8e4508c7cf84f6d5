using UnityEngine;

public class StukaHangarRotationScript : MonoBehaviour
{
    private float speed = 50;

    // Start is called before the first frame update
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
        // Turns only while menu 2 is open, at 50 degrees per second.
        if(GlobalVar.globalMenu == 2)
        {
            transform.Rotate(0, speed * Time.deltaTime, 0, Space.Self);
        }       
    }
}
