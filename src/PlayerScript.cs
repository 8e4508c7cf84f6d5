/*
 * Turns a VR player body to the headset's yaw and pulls the camera rig toward that body on every
 * physics step.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class PlayerScript : MonoBehaviour
{
    public Vector3 joystick;
    public GameObject centerEye;
    public GameObject ovrCameraRig;
    public Rigidbody _Rigid;
    public bool _setJump;
    public float speed = 1.5f;
    public float JumpForce = 10f;

    // Start is called before the first frame update
    void Start()
    {
        // Caches the Rigidbody on this object.
        _Rigid = GetComponent<Rigidbody>();
    }

    /// <summary>
    /// Runs each physics step, so Time.deltaTime here is the fixed step length.
    /// </summary>
    void FixedUpdate()
    {
        //Player Get Input Touchpad
        joystick = OVRInput.Get(OVRInput.Axis2D.PrimaryTouchpad, OVRInput.Controller.Active);

        //Player Rotate
        transform.eulerAngles = new Vector3(0, centerEye.transform.localEulerAngles.y, 0);
        // With a 0.02 s fixed step, t = 20 × 0.02 = 0.4, so the rig covers 40% of the remaining
        // gap each step; from a step of 0.05 s up, Lerp clamps t to 1 and the rig jumps onto the
        // body.
        ovrCameraRig.transform.position = Vector3.Lerp(ovrCameraRig.transform.position, transform.position, 20 * Time.deltaTime);
        transform.Rotate(0, centerEye.transform.rotation.y, 0);
    }
}
