/*
 * Polls a fixed set of keys every physics step and reports the held ones through KeyPressed as
 * PressedKeyCode values.
 */
using System.Collections.Generic;
using UnityEngine;

public class MyInputControl : MonoBehaviour
{
    [SerializeField]
    private KeyCode Forward = KeyCode.UpArrow;
    [SerializeField]
    private KeyCode Back = KeyCode.DownArrow;
    [SerializeField]
    private KeyCode Left = KeyCode.LeftArrow;
    [SerializeField]
    private KeyCode Right = KeyCode.RightArrow;
    [SerializeField]
    private KeyCode GunShot = KeyCode.Space;

    private KeyCode[] keyCodes;

    public System.Action<PressedKeyCode[]> KeyPressed;


    private void Awake()
    {
        // The array order defines the mapping: index i is cast to PressedKeyCode, so reordering
        // here changes which code each key reports. Key changes made after Awake are not picked
        // up.
        keyCodes = new KeyCode[]{ Forward, Back, Left, Right, GunShot };
    }

    // Use this for initialization
    void Start()
    {

    }

    void FixedUpdate()
    {

        List<PressedKeyCode> pressKey = new List<PressedKeyCode>();
        for (int i = 0; i < keyCodes.Length; i++)
        {
            var keyCode = keyCodes[i];
            if (Input.GetKey(keyCode))
            {
                pressKey.Add((PressedKeyCode)i);
            }
        }
        // Subscribers get an array on every step, which is empty when no key is held.
        if (KeyPressed != null)
        {
            KeyPressed(pressKey.ToArray());
        }

    }
}
