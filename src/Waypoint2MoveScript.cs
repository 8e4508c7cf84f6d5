/*
 * Flies forward at nSpeed units per second, turning smoothly toward hTarget with a Slerp factor of
 * 5 × deltaTime.
 */
using UnityEngine;

public class Waypoint2MoveScript : MonoBehaviour
{
    [SerializeField] private Transform hTarget;
    [SerializeField] private float nSpeed = 13f;

    // Update is called once per frame
    void Update()
    {
        transform.position += transform.forward * Time.deltaTime * nSpeed;

        var rotation = Quaternion.LookRotation(hTarget.transform.position - transform.position);
        transform.rotation = Quaternion.Slerp(transform.rotation, rotation, Time.deltaTime * 5f);
    }
}
