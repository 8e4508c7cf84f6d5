// Shared set-up: a fresh engine, GlobalVar at its start values, the standard output captured,
// a save folder of the test's own, and the VR hand that points and clicks.
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// xUnit makes a new instance for each test, so the constructor and Dispose wrap every test.
/// </summary>
public abstract class GameTest : IDisposable
{
    protected readonly StringWriter output = new StringWriter();
    readonly TextWriter console = Console.Out;
    protected HandScript hand;
    protected GameObject pointer;

    /// <summary>
    /// A snapshot of GlobalVar's public static fields, taken once for the type. The constructor
    /// writes the values back, so one test's changes do not reach the next; arrays or objects are
    /// restored by reference only.
    /// </summary>
    static readonly FieldInfo[] globals = typeof(GlobalVar).GetFields(BindingFlags.Public | BindingFlags.Static);
    static readonly object[] startValues = globals.Select(f => f.GetValue(null)).ToArray();

    protected GameTest()
    {
        Engine.Reset();
        for (int i = 0; i < globals.Length; i++) globals[i].SetValue(null, startValues[i]);
        Console.SetOut(output);
        // Each test gets its own temporary save folder, which Dispose deletes with its contents.
        Application.persistentDataPath = Directory.CreateTempSubdirectory("stuka").FullName;
    }

    public virtual void Dispose()
    {
        // Puts back the console writer captured at construction.
        Console.SetOut(console);
        Directory.Delete(Application.persistentDataPath, true);
    }

    protected static GameObject Obj(string name, float x = 0, float y = 0, float z = 0, bool active = true)
    {
        var go = new GameObject(name);
        go.transform.position = new Vector3(x, y, z);
        // Set after positioning; inactive objects serve as templates whose clones the tests look
        // for.
        go.SetActive(active);
        return go;
    }

    protected static T Add<T>(string name, float x = 0, float y = 0, float z = 0) where T : Component => Obj(name, x, y, z).AddComponent<T>();

    protected static UnityEngine.UI.Text Label(string name = "Label") => Add<UnityEngine.UI.Text>(name);

    // A button the ray can hit: a sprite with a box collider.
    protected static GameObject Button(string name, float x, float y, float z)
    {
        var go = Obj(name, x, y, z);
        go.AddComponent<SpriteRenderer>();
        go.AddComponent<BoxCollider>();
        return go;
    }

    // Reads a private value, as the inspector's debug view shows it.
    protected static T Field<T>(object owner, string name) =>
        (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(owner);

    /// <summary>
    /// A 1 × 1 texture whose name the tests compare with material texture names.
    /// </summary>
    protected static Texture2D Tex(string name) => new Texture2D(1, 1) { name = name };

    protected void MakeHand()
    {
        OVRInput.Connect(OVRInput.Controller.RTouch);
        pointer = Obj("Pointer");
        pointer.AddComponent<MeshRenderer>();
        hand = Add<HandScript>("Hand").Set("pointer", pointer);
    }

    /// <summary>
    /// The controller looks from the origin toward the target's world position, which matches a
    /// hand at the origin.
    /// </summary>
    protected static void PointAt(GameObject target) =>
        OVRInput.SetRotation(OVRInput.Controller.RTouch, Quaternion.LookRotation(target.transform.position));

    /// <summary>
    /// One step to aim, one with the trigger held. The release takes effect on the caller's next
    /// step.
    /// </summary>
    protected static void Click(GameObject target)
    {
        PointAt(target);
        Engine.Step();
        OVRInput.Press(OVRInput.Button.PrimaryIndexTrigger);
        Engine.Step();
        OVRInput.Release(OVRInput.Button.PrimaryIndexTrigger);
    }

    protected static void Key(KeyCode key)
    {
        // The key is held for exactly one step and then released.
        Input.Press(key);
        Engine.Step();
        Input.Release(key);
    }
}
