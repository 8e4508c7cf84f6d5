/*
 * Follows the target across the XZ plane while keeping its own height fixed at 0.
 */
using UnityEngine;

public class WaterFollowScript : MonoBehaviour
{
    public Transform Target;
    public float PositionFolowForce = 50;

    void Update()
    {
        // t = PositionFolowForce × deltaTime; at 60 fps that is about 0.83 of the gap per frame.
        transform.position = Vector3.Lerp(transform.position, new Vector3(Target.position.x, 0, Target.position.z), PositionFolowForce * Time.deltaTime);
    }
}
