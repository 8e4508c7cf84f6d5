/*
 * Sets the shared landing flag while the object named Grafzeppelin stays inside this trigger. Any
 * collider leaving the trigger clears the flag.
 */
using UnityEngine;

public class LandungTriggerScript : MonoBehaviour
{
    void OnTriggerStay(Collider other)
    {
        if (other.gameObject.name == "Grafzeppelin")
        {
            GlobalVar.globalLandung = true;
        }
    }

    void OnTriggerExit(Collider other)
    {
        GlobalVar.globalLandung = false;
    }
}
