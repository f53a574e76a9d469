using System;
using System.IO;
using UnityEngine;
using Xunit;

// The start as a user runs it: whenever the program waits for the player it lists the controls that take a tap and
// taps the one named on its input; at the input's end it says where the program waits and ends with exit 0.
[Collection("engine")]
public class StartInputTests
{
    [Fact]
    public void TapsTheNamedControlAndEndsWaitingAtTheInputsEnd()
    {
        ServiceLocatorClassCollection.release();
        Singleton<UserDataHolderRoot>.clear();
        SingletonClassCollection.release();
        EngineLoop.Reset();
        TextWriter output = Console.Out, error = Console.Error;
        TextReader input = Console.In;
        StringWriter seen = new StringWriter();
        Console.SetOut(seen);
        Console.SetIn(new StringReader("loadingFirstLanguageSettingWindow.noSuchButton_\nloadingFirstLanguageSettingWindow.button_\n"));
        int exit;
        try
        {
            exit = Program.Main(new string[0]);
        }
        finally
        {
            Console.SetOut(output);
            Console.SetError(error);
            Console.SetIn(input);
            // The run's services leave as Device's do (their listeners unsubscribed), before the engine forgets them.
            ServiceLocatorClassCollection.release();
            Singleton<UserDataHolderRoot>.clear();
            SingletonClassCollection.release();
            EngineLoop.Reset();
            EngineLoop.Paced = false;
        }
        string text = seen.ToString();
        Assert.Equal(0, exit);
        Assert.Contains("start: no control \"loadingFirstLanguageSettingWindow.noSuchButton_\" takes a tap now (waited 60 seconds for it).", text);
        Assert.Contains("start: tapped loadingFirstLanguageSettingWindow.button_", text);
        // The tap asked for the language's confirmation, where the input ended.
        Assert.Matches("start: the end of the input; in scene \"login\" .* LoadingYesNoWindow.yesButton_", text);
    }
}
