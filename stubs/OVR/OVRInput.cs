// Stand-in for the Oculus OVRInput device API: a device whose state the caller sets (connected
// controllers, their rotation, buttons, touchpad). A query with Controller.Active or a combination
// matches any connected controller in it.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public static class OVRInput
{
    [Flags]
    public enum Controller : uint
    {
        None = 0,
        LTouch = 0x01,
        RTouch = 0x02,
        Touch = LTouch | RTouch,
        LTrackedRemote = 0x01000000,
        RTrackedRemote = 0x02000000,
        Active = 0x80000000,
    }

    [Flags]
    public enum Button
    {
        None = 0,
        One = 0x01,
        Back = 0x02,
        PrimaryIndexTrigger = 0x04,
        PrimaryTouchpad = 0x08,
    }

    public enum Axis2D { PrimaryTouchpad }

    static readonly List<Controller> connected = new List<Controller>();
    static readonly Dictionary<Controller, Quaternion> rotations = new Dictionary<Controller, Quaternion>();
    static readonly Dictionary<Axis2D, Vector2> axes = new Dictionary<Axis2D, Vector2>();
    static readonly HashSet<Button> held = new HashSet<Button>(), down = new HashSet<Button>();

    public static void Connect(Controller controller) { if (!connected.Contains(controller)) connected.Add(controller); }
    public static void SetRotation(Controller controller, Quaternion rotation) => rotations[controller] = rotation;
    public static void Press(Button button) { held.Add(button); down.Add(button); }
    public static void Release(Button button) => held.Remove(button);
    public static void SetAxis(Axis2D axis, Vector2 value) => axes[axis] = value;

    static bool Matches(Controller c) => connected.Any(x => c == Controller.Active || (c & x) != 0);

    public static bool IsControllerConnected(Controller controller) => Matches(controller);
    public static Controller GetActiveController() => connected.Count > 0 ? connected[connected.Count - 1] : Controller.None;
    public static Quaternion GetLocalControllerRotation(Controller controller) =>
        rotations.TryGetValue(controller, out var q) ? q : Quaternion.identity;
    public static bool Get(Button button, Controller controller = Controller.Active) => held.Contains(button) && Matches(controller);
    public static bool GetDown(Button button, Controller controller = Controller.Active) => down.Contains(button) && Matches(controller);
    public static Vector2 Get(Axis2D axis, Controller controller = Controller.Active) =>
        Matches(controller) && axes.TryGetValue(axis, out var v) ? v : Vector2.zero;

    internal static void EndFrame() => down.Clear();
    internal static void Reset() { connected.Clear(); rotations.Clear(); axes.Clear(); held.Clear(); down.Clear(); }
}
