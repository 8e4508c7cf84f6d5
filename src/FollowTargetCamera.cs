/*
 * Each physics step eases this object toward Target's position and turns it toward Target's
 * heading flattened to the horizontal plane, ignoring pitch and roll.
 */
using UnityEngine;

public class FollowTargetCamera : MonoBehaviour
{
    public Transform Target = null;
    public float PositionFolowForce = 5f;
    public float RotationFolowForce = 5f;

    // Start is called before the first frame update
    private void Start()
    {
    }

    private void FixedUpdate()
    {
        // Position
        transform.position = Vector3.Lerp(transform.position, Target.position, PositionFolowForce * Time.deltaTime);

        // Rotation
        // Only Y and horizontal 
        Vector3 TargetDirection = Vector3.forward;
        Vector3 TargetForward = Target.rotation * Vector3.forward;
        TargetForward.y = 0;
        // A vertical heading flattens to zero; world forward is kept.
        if (TargetForward.magnitude > 0)
        {
            TargetDirection = TargetForward / (TargetForward.magnitude);
        }

        transform.rotation = Quaternion.Slerp(transform.rotation, Quaternion.LookRotation(TargetDirection), RotationFolowForce * Time.deltaTime);
    }
}
