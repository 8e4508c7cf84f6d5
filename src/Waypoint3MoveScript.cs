/*
 * Flies forward at nSpeed units per second, turning slowly toward hTarget and banking by the yaw
 * difference to it.
 */
using UnityEngine;

public class Waypoint3MoveScript : MonoBehaviour
{
    [SerializeField] private Transform hTarget;
    [SerializeField] private float nSpeed = 12f;

    // Update is called once per frame
    void Update()
    {
        transform.position += transform.forward * Time.deltaTime * nSpeed;

        var rotation = Quaternion.LookRotation(hTarget.transform.position - transform.position);

        // Yaw gap to the target, applied negated as roll below; for example a target at 30°
        // against own 10° gives a roll of -20°.
        float nRoll = hTarget.transform.localEulerAngles.y - transform.localEulerAngles.y;

        transform.rotation = Quaternion.Slerp(transform.rotation, rotation, Time.deltaTime * 1.5f);

        transform.localRotation = Quaternion.Euler(transform.localEulerAngles.x, transform.localEulerAngles.y, -nRoll);
    }
}
