using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class FloweyTests
{
    [Fact]
    public void J20_FloweyGivesTheHintFromTheSaveThenCredits()
    {
        Game.Start("Flowey");
        GameObject.Find("SaveLoad").GetComponent<SaveLoad>().certainObjects[3] = "whimsun";   // the first monster was killed
        // The scene is loaded again after the edit so that Flowey starts with the changed list.
        Application.LoadLevel("Flowey");
        Game.Wait(10);

        List<string> lines = new List<string>();
        // Each pass waits 5 s for the line to finish typing before reading it, then taps Z to
        // advance.
        for (int i = 0; i < 16; i++)
        {
            Game.Wait(5);
            lines.Add(Game.Find<Text>("Flowey text").text);
            Game.Tap(KeyCode.Z);
        }
        Game.Wait(3);

        Assert.Equal("Howdy!", lines[0]);
        Assert.Equal("Try to spare the very first monster you encounter.", lines[12]);
        Assert.Equal("I know you can do it, Frisk!", lines[15]);
        Assert.Equal("CreditsG", Application.loadedLevelName);
        Assert.Empty(Host.Errors);
    }
}
