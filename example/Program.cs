// Example start: does the Unity player's part for the scripts in src/.
using System;
using System.Reflection;
using UnityEngine;

// Builds a small scene from the scripts in src/ and then works as a command loop. It sets some
// private fields through SetField, then reads standard input line by line. Each line either calls
// one script method, sets the static MainMenuManager.BusIndex, shakes the camera by the given
// amount, or plays that many frames. After every line, including an unknown one, it prints one
// status line.
var loadingScript = new GameObject().AddComponent<LoadingScript>();
var bar = new Transform();
loadingScript.Privacy = new GameObject();
// This is the Transform whose localScale.x each status line prints as the bar.
SetField(loadingScript, "loading", bar);
var load = new GameObject().AddComponent<Load>();
var menuCamera = new GameObject().AddComponent<lookatcr>();
menuCamera.targetCube = new() { position = new(-5, 0, 0) };
menuCamera.targetCube1 = new();
menuCamera.targetCube2 = new() { position = new(5, 0, 0) };
var shakeCamera = new GameObject().AddComponent<CameraShake>();
SetField(shakeCamera, "_shakeIntensity", 0.5f);
SetField(shakeCamera, "_shakeDecay", 0.05f);

string line;
while ((line = Console.ReadLine()) != null)
{
    var words = line.Split(' ');
    switch (words[0])
    {
        case "accept": loadingScript.WaitforLoad(); break;
        case "policy": loadingScript.PolicyLink(); break;
        case "menu": load.calling(); break;
        // bus and shake take their number from the second word, so a line without one throws
        // IndexOutOfRangeException.
        case "bus": MainMenuManager.BusIndex = int.Parse(words[1]); break;
        case "shake": shakeCamera.shakeCamera(float.Parse(words[1])); break;
        case "frames":
            // Each frame lasts 1/60 s, so "frames 30" plays half a second.
            for (int frame = int.Parse(words[1]); frame > 0; frame--)
            {
                PlayerLoop.PlayFrame(1f / 60);
            }
            break;
    }
    Console.WriteLine($"panel shown {loadingScript.Privacy.activeSelf}, bar {bar.localScale.x:F2}, menu camera {menuCamera.transform.position}, shake camera {shakeCamera.transform.position}");
}

// Only non-public instance fields are found, so a public or missing name makes GetField return
// null and the SetValue call throw NullReferenceException.
static void SetField(object behaviour, string name, object value) => behaviour.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).SetValue(behaviour, value);
