/*
 * Turns VR controller orientation and keyboard events into flight inputs and applies them as
 * forces to a Rigidbody. MoveVR runs every rendered frame, and OnKeyPressed runs whenever
 * MyInputControl raises KeyPressed. Both write the shared hMove (x for turning, y for pitch, each
 * kept in [-1, 1]) and EngineForce (kept in [0, 4]). FixedUpdate reads that state to add lift,
 * thrust and yaw torque, and to set the smoothed roll and pitch, the rudder, the tail and the
 * engine sounds. IsOnGround, set by collisions, blocks nose-down input and its throttle cut.
 */
using UnityEngine;
using UnityEngine.UI;
[RequireComponent(typeof(AudioSource))]
public class MyFlightControl : MonoBehaviour
{

    [SerializeField]
    private AudioSource MotorSound;
    [SerializeField]
    private AudioSource SturzflugSound;
    [SerializeField]
    private GameObject hRuder;
    [SerializeField]
    private GameObject hLeitwerk;
    [SerializeField]
    private MyInputControl myInputControl;
    [SerializeField]
    private Rigidbody FlightModel;

    [SerializeField]
    private float TurnForce = 20;
    [SerializeField]
    private float ForwardForce = 30;
    [SerializeField]
    private float ForwardTiltForce = 40;
    [SerializeField]
    private float TurnTiltForce = 50;
    [SerializeField]
    private float EffectiveHeight = 300;

    [SerializeField]
    private float turnTiltForcePercent = 1.5f;
    [SerializeField]
    private float EngineForce = 1f;
    [SerializeField]
    private float Speed = 1f;
    [SerializeField]
    private float nRotateZuSound;

    private float hTurn;
    private Vector2 hMove = Vector2.zero;
    private Vector2 hTilt = Vector2.zero;
    private bool IsOnGround = true;  
    /// <summary>
    /// Start replaces the initial 2 with 5 when globalOperationProfie is set, and with 3 otherwise.
    /// </summary>
    private float nPofiePower = 2;    //Abhängigkeit Power,abkippen
    private float tempX;
    private float tempZ;
    Quaternion rot;
    /// <summary>
    /// When true, the controller's effect on hMove is mirrored; MoveVR recomputes it each frame.
    /// </summary>
    bool bSteuerungBug = false;
    void Start()
    {
        // OnKeyPressed now runs on every FixedUpdate of MyInputControl, even when no key is held.
        myInputControl.KeyPressed += OnKeyPressed;
        if(GlobalVar.globalOperationProfie == true){
            nPofiePower = 5;
        }else{
            nPofiePower = 3;
        }
    }
    void Update()
    {
         MoveVR();
    }

    void FixedUpdate()
    {
        // Lift, thrust and tilt all read hMove and EngineForce as last written by MoveVR and
        // OnKeyPressed.
        LiftProcess();
        MoveProcess();
        TiltProcess();
    }
    /// <summary>
    /// The active controller's x tilt drives pitch input and throttle, and its z tilt drives turn
    /// input. Because this runs once per rendered frame, the per-call steps below add up at the
    /// frame rate.
    /// </summary>
    void MoveVR(){
        
        OVRInput.Controller c = OVRInput.GetActiveController();
        //Umkehr Steuerung Richtung wenn aufrecht oder gedreht
        if(OVRInput.GetLocalControllerRotation(c).w > 0)
        {
            // The flag ends up true exactly when the w sign test and globalOperationSteuerung
            // disagree: w > 0 with the option off, or w ≤ 0 with it on.
            if(GlobalVar.globalOperationSteuerung == true){                         //reverse
                bSteuerungBug = false;
            }else{
                bSteuerungBug = true;
            }
        }else
        {
            if(GlobalVar.globalOperationSteuerung == true){                         //reverse
                bSteuerungBug = true;
            }else{
                bSteuerungBug = false;
            }
        }
    // The touch controller branch uses a dead zone of ±0.01 on each rotation component.
    if(c == OVRInput.Controller.RTouch)
    {
        rot = OVRInput.GetLocalControllerRotation(c);
        if (rot.x > 0.01)
         {
            if (!IsOnGround)
            {
                // Example: rot.x 0.2, fixedDeltaTime 0.02 and nPofiePower 3 give tempX 0.012, so
                // hMove.y drops by 0.012 per frame and EngineForce by 0.2. On the ground this case
                // changes nothing.
                tempX = rot.x * Time.fixedDeltaTime * nPofiePower;
                EngineForce -= 0.2f;
            }
        }else if (rot.x < -0.01)
        {
                // Nose-up tilt also works on the ground and raises throttle by 0.2 per frame.
                tempX = rot.x * Time.fixedDeltaTime * nPofiePower;
                EngineForce += 0.2f;
        }else
        {
            // Inside the dead zone the last step shrinks by 6% per frame rather than stopping at
            // once.
            tempX = tempX*0.94f;
        }
        if (rot.z > 0.01f)
         {
                tempZ = rot.z * Time.fixedDeltaTime * nPofiePower;
        }else if (rot.z < -0.01f)
        {
                tempZ = rot.z * Time.fixedDeltaTime * nPofiePower;
        }else
        {
            tempZ = tempZ*0.94f;
        }
        // Keeps EngineForce within [0, 4], the range LiftProcess scales by.
        if (EngineForce < 0)
        {
            EngineForce = 0;
        }
        if (EngineForce > 4)
        {
            EngineForce = 4;
        }
        // The mirror flag flips the sign of both axes before they are added and clamped.
        if (bSteuerungBug == false)
        {
            hMove.x += tempZ;
            hMove.x = Mathf.Clamp(hMove.x, -1, 1);
            hMove.y -= tempX;
            hMove.y = Mathf.Clamp(hMove.y, -1, 1);
        }else
        {
            hMove.x -= tempZ;
            hMove.x = Mathf.Clamp(hMove.x, -1, 1);
            hMove.y += tempX;
            hMove.y = Mathf.Clamp(hMove.y, -1, 1);
        }
    }
     // The tracked-remote branch repeats the same logic with a tighter ±0.001 dead zone.
     if (c == OVRInput.Controller.RTrackedRemote || c == OVRInput.Controller.LTrackedRemote)
        {
            rot = OVRInput.GetLocalControllerRotation(c);
            if (rot.x > 0.001)
            {
                if (!IsOnGround)
                {
                    tempX = rot.x * Time.fixedDeltaTime * nPofiePower;
                    EngineForce -= 0.2f;
                }
            }else if (rot.x < -0.001)
            {
                    tempX = rot.x * Time.fixedDeltaTime * nPofiePower;
                    EngineForce += 0.2f;
            }else
            {
            tempX = tempX*0.94f;
            }
            if (rot.z > 0.001f)
            {
                    tempZ = rot.z * Time.fixedDeltaTime * nPofiePower;
            }else if (rot.z < -0.001f)
            {
                    tempZ = rot.z * Time.fixedDeltaTime * nPofiePower;
            }else
            {
            tempZ = tempZ*0.94f;
            }
            if (EngineForce < 0)
            {
                EngineForce = 0;
            }
            if (EngineForce > 4)
            {
                EngineForce = 4;
            }
            if (bSteuerungBug == false)
            {
                hMove.x += tempZ;                                   //Richtung zum Winkel
                hMove.x = Mathf.Clamp(hMove.x, -1, 1);
                hMove.y -= tempX;
                hMove.y = Mathf.Clamp(hMove.y, -1, 1);
            }else
            {
                hMove.x -= tempZ;                                   //Richtung zum Winkel
                hMove.x = Mathf.Clamp(hMove.x, -1, 1);
                hMove.y += tempX;
                hMove.y = Mathf.Clamp(hMove.y, -1, 1);
            }
        }
    }

        
    void MoveProcess()
    {

        // Pitch input reduces turning. With turnTiltForcePercent 1.5, hMove.x 1 and hMove.y 0 give
        // 1 × TurnForce, while hMove.y 1 gives 1 × (1.5 − 1) = 0.5 × TurnForce. A negative hMove.y
        // leaves the plain hMove.x.
        float curtr = TurnForce * Mathf.Lerp(hMove.x, hMove.x * (turnTiltForcePercent - Mathf.Abs(hMove.y)), Mathf.Max(0, hMove.y));
        // Smooths the turn rate: with fixedDeltaTime 0.02 and TurnForce 20 it moves 40% of the way
        // to the target each step.
        hTurn = Mathf.Lerp(hTurn, curtr, Time.fixedDeltaTime * TurnForce);
        FlightModel.AddRelativeTorque(0, hTurn * FlightModel.mass, 0);
        // Thrust is multiplied by mass, so the resulting acceleration does not depend on it.
        float curFwd = Speed * ForwardForce * FlightModel.mass;
    // After a failed mission only 2% of the thrust is applied.
    if (GlobalVar.globalMissionFehlgeschlagen == true)
    {   
        FlightModel.AddRelativeForce(Vector3.forward * Mathf.Max(0, curFwd*0.02f));       
    }else
    {
        FlightModel.AddRelativeForce(Vector3.forward * Mathf.Max(0, curFwd));
    }
        // Rudder deflection is twice the current turn rate, added to the fixed −90/−90 base
        // orientation.
        hRuder.transform.localRotation = Quaternion.Euler(-90, -90, -(hTurn*2));
    }

    void LiftProcess()
    {
        // Lift fades linearly with altitude. At y 150 with EffectiveHeight 300 the factor is 0.5,
        // so EngineForce 2 gives 1 × mass upward; at or above EffectiveHeight the lift is zero.
        float upForce = 1- Mathf.Clamp(FlightModel.transform.position.y / EffectiveHeight, 0, 1);
        upForce = Mathf.Lerp(0, EngineForce, upForce) * FlightModel.mass;
        FlightModel.AddRelativeForce(Vector3.up * upForce);

    }
    void TiltProcess()
    {
        // Roll and pitch approach hMove times TurnTiltForce and ForwardTiltForce, so full input
        // aims at 50° roll and 40° pitch with the defaults.
        hTilt.x = Mathf.Lerp(hTilt.x, hMove.x * TurnTiltForce, Time.deltaTime);
        hTilt.y = Mathf.Lerp(hTilt.y, hMove.y * ForwardTiltForce, Time.deltaTime);
        
         // Sets the Rigidbody's pitch and roll directly while keeping the yaw that the torque
         // produced.
         FlightModel.transform.localRotation = Quaternion.Euler(hTilt.y, FlightModel.transform.localEulerAngles.y, -hTilt.x);

        hLeitwerk.transform.localRotation = Quaternion.Euler(-90+ hTilt.y *2, 180, 90);
        nRotateZuSound = hTilt.y * 0.5f;
        // Dive volume grows with pitch: 40° pitch gives 20 / 70, about 0.29.
        SturzflugSound.volume = nRotateZuSound / 70;
        nRotateZuSound = hTilt.y;
        // Engine pitch rises with the size of the pitch angle: 16° gives 1.1, and from 24° on it
        // stays at the 1.2 cap.
        MotorSound.pitch = Mathf.Clamp( 0.9f + Mathf.Abs(nRotateZuSound / 80), 0,1.2f);
        MotorSound.volume = 0.1f;
    }


    /// <summary>
    /// Self-centres hMove. Each call first steps both axes one fixedDeltaTime toward zero, and a
    /// held key replaces that step. With fixedDeltaTime 0.02 and no key, hMove.y 0.5 becomes 0.48.
    /// </summary>
    void OnKeyPressed(PressedKeyCode[] obj)
    {
        float tempForward = 0;
        float tempTurn = 0;
        if (hMove.y > 0)
            tempForward = -Time.fixedDeltaTime;
        else if (hMove.y < 0)
            tempForward = Time.fixedDeltaTime;

        if (hMove.x > 0)
            tempTurn = -Time.fixedDeltaTime;
        else if (hMove.x < 0)
            tempTurn = Time.fixedDeltaTime;

        foreach (var item in obj)
        {
            switch (item)
            {
                // Forward works only in the air and lowers throttle by 0.01 per step.
                case PressedKeyCode.ForwardPressed:
                    if (!IsOnGround)
                    {
                        tempForward = Time.fixedDeltaTime;
                        EngineForce -= 0.01f;
                    }
                    break;
                // Back moves hMove.y down one step and raises throttle by 0.01, on the ground as
                // well.
                case PressedKeyCode.BackPressed:
                    tempForward = -Time.fixedDeltaTime;
                    EngineForce += 0.01f;
                    break;
                case PressedKeyCode.LeftPressed:
                    tempTurn = -Time.fixedDeltaTime;
                    break;
                case PressedKeyCode.RightPressed:
                    tempTurn = Time.fixedDeltaTime;
                    break;
                // Any other key code leaves the inputs unchanged.
                default:
                    break;
            }
        }
        if (EngineForce < 0)
        {
            EngineForce = 0;
        }
        if (EngineForce > 4)
        {
            EngineForce = 4;
        }
       
        hMove.x += tempTurn;
        hMove.x = Mathf.Clamp(hMove.x, -1, 1);
        hMove.y += tempForward;
        hMove.y = Mathf.Clamp(hMove.y, -1, 1);
    }

    /// <summary>
    /// Any collision sets the ground flag, whatever the other object is.
    /// </summary>
    void OnCollisionEnter()
    {
        IsOnGround = true;
    }

    /// <summary>
    /// Ending any collision clears the flag, even while another contact continues.
    /// </summary>
    void OnCollisionExit()
    {
        IsOnGround = false;
    }
}
