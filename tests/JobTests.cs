// One test a job of the scripts, played through the example start.
using System;
using System.IO;
using UnityEngine;
using Xunit;

public class JobTests
{
    /// <summary>
    /// xUnit makes a new instance for each test, so every test starts with no saved prefs in memory
    /// or on disk.
    /// </summary>
    public JobTests() => PlayerPrefs.DeleteAll();

    /// <summary>
    /// Clear comes first so the next run's AddComponent calls fill an empty scene and its Start
    /// calls count from zero. The lines become standard input, and whatever the entry point prints
    /// comes back split into lines.
    /// </summary>
    static string[] Run(params string[] lines)
    {
        PlayerLoop.Clear();
        var output = new StringWriter();
        Console.SetIn(new StringReader(string.Join("\n", lines)));
        Console.SetOut(output);
        // Load's assembly holds the top-level statements, so its entry point is the example start,
        // invoked with an empty argument array.
        typeof(Load).Assembly.EntryPoint.Invoke(null, new[] { new string[0] });
        return output.ToString().Split('\n');
    }

    [Fact]
    public void ShakeJittersFadesThenRestsAtOrigin()
    {
        // Each input line prints one status line, so output[1] shows the state after the 20 frames
        // and output[2] the state after the last 2.
        var output = Run("shake 1", "frames 20", "frames 2");
        Assert.DoesNotContain("shake camera (0.00, 0.00, 0.00)", output[1]);
        Assert.EndsWith("shake camera (0.00, 0.00, 0.00)", output[2]);
    }

    [Fact]
    public void FirstLaunchWaitsForOneAccept()
    {
        var output = Run("frames 30", "accept", "accept");
        Assert.StartsWith("panel shown True, bar 1.00", output[0]);
        Assert.Single(output, line => line == "LoadLevel MainMenu");
    }

    [Fact]
    public void LaterLaunchOpensMainMenuAfterFifthOfSecond()
    {
        Run("accept");
        // Whatever the first Run stores in PlayerPrefs is still present here, because only the
        // constructor clears it.
        var output = Run("frames 11", "frames 2");
        Assert.StartsWith("panel shown False, bar 1.37", output[0]);
        Assert.Equal("LoadLevel MainMenu", output[1]);
    }

    [Theory]
    [InlineData("menu", "LoadLevel MainMenu")]
    [InlineData("policy", "OpenURL https://www.privacypolicies.com/privacy/view/PRIVACY_POLICY_ID")]
    public void MenuAndPolicyOpenTheirPages(string line, string opened) => Assert.Equal(opened, Run(line)[0]);

    [Fact]
    public void BusChoiceGlidesMenuCameraToItsTarget()
    {
        // Each bus and frames line prints one status line, so the odd indices hold the camera
        // position after each batch of frames.
        var output = Run("bus 2", "frames 30", "bus 0", "frames 3", "bus 7", "frames 30", "bus 1", "frames 30");
        Assert.Contains("menu camera (5.00,", output[1]);
        Assert.Contains("menu camera (2.00,", output[3]);
        Assert.Contains("menu camera (2.00,", output[5]);
        Assert.Contains("menu camera (0.00,", output[7]);
    }
}
