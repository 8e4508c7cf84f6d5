// The start: does the host's part and no more. It lays out the Intro scene as Unity would load
// it, runs the engine loop until the application quits, then prints what the screen shows.
using System;
using UnityEngine;
using UnityEngine.SceneManagement;

public static class IntroScene
{
    public const string Name = "Intro";

    // An inactive quit layer and the store check, which goes on to the Hangar when entitled.
    public static void Build()
    {
        var quitLayer = new GameObject("QuitLayer");
        quitLayer.SetActive(false);
        new GameObject("IntroChangeScene").AddComponent<IntroChangeSceneScript>()
            .Set("hQuitLayer", quitLayer).Set("sScene", "Hangar");
    }
}

public static class Program
{
    public static void Main()
    {
        SceneManager.Register(IntroScene.Name, IntroScene.Build);
        SceneManager.LoadScene(IntroScene.Name);
        Engine.Run(60);
        Console.WriteLine("Quit layer shown: " + (GameObject.Find("QuitLayer") != null));
        Console.WriteLine($"Application quit at {Time.time:0.00} s of game time");
    }
}
