/*
 * The tests run the built example.dll as a child process, pipe the typed lines to its input, and
 * collect every printed line. The Theory checks that the last screens match regex patterns in
 * order. The Fact checks that each level button loads the scene with its own build index.
 */
using System;
using System.Diagnostics;
using Xunit;

// Each job through the start, as a user plays it: typed lines in, the printed screens checked.
public class JobTests
{
    static string[] Play(string input)
    {
        var start = new ProcessStartInfo("dotnet", AppContext.BaseDirectory + "example.dll")
        {
            RedirectStandardInput = true,
            RedirectStandardOutput = true
        };
        using var game = Process.Start(start);
        game.StandardInput.Write(input + "\n");
        // Closing input makes ReadLine return null, so the program's loop ends and ReadToEnd can
        // return.
        game.StandardInput.Close();
        // RemoveEmptyEntries drops the empty piece after the final newline.
        return game.StandardOutput.ReadToEnd().Split('\n', StringSplitOptions.RemoveEmptyEntries);
    }

    // Each pattern matches one of the last screens printed, in order.
    [Theory]
    [InlineData("ShowLevels\nExitLevels\nShowCredits\nShowMainMenu\nShowCredits\nReturnToMainMenu",
        "MainMenu; Levels$", "MainMenu$", ": Menu; Credits$", "MainMenu$", ": Menu; Credits$", "MainMenu$")]
    [InlineData("QuitGame\nShowLevels", "^scene 0, timeScale 1: Menu; MainMenu$")]
    [InlineData("StartGame\nwait 61\nBacktoMainMenu", "^scene 0, timeScale 1: Menu; MainMenu$")]
    [InlineData("StartGame\nAttempts\nwait 2\nRestartGame", "0.005; Timer 00:59; Music; Attempts 0/3;")]
    [InlineData("StartGame\nwait 61\nRestartGame\nwait 3", "Timer 00:56")]
    [InlineData("StartGame\nwait 2", "Background 0.105")]
    [InlineData("StartGame\nwait 30\nwait 31", "Timer 00:29", "timeScale 0: .*Timer 00:00; Music; LoseImage;")]
    [InlineData("StartGame\nEscape\nwait 5\nEscape\nPauseGame\nResumeGame", "0.01; Attempts 0/3; PauseMenu; PausePanel;",
        "0.26; Attempts", "Timer 00:59; Music;", "PausePanel", "Timer 00:59; Music;")]
    [InlineData("StartGame\nWinScene\nwait 2", "timeScale 0: .*0.005; Timer 00:59; Attempts 0/3; WinImage")]
    [InlineData("StartGame\nAttempts\nAttempts\nAttempts\nAttempts", "Attempts 1/3", "Attempts 2/3", "Music; Attempts 3/3",
        "timeScale 1: .*0.025; LoseImage; Attempts 3/3;")]
    [InlineData("StartGame\nplayAudio\nwait 8.8\nwait 0.2", "HintAudio", "HintAudio", "Attempts 0/3; PauseMenu")]
    [InlineData("StartGame\nrevealNext", "0.01; Music; Attempts 0/3; PauseMenu; NextPanel$")]
    public void Job(string input, params string[] screens)
    {
        string[] lines = Play(input);
        for (int i = 0; i < screens.Length; i++)
        {
            Assert.Matches(screens[i], lines[lines.Length - screens.Length + i]);
        }
    }

    [Fact]
    public void LevelButtonsLoadTheirLevels()
    {
        string[] buttons = { "StartGame", "Startlvltwo", "Startlvlthree", "Startlvlfour", "Startlvlfive", "Startlvlsix", "Startlvlseven" };
        string[] lines = Play(string.Join("\nBacktoMainMenu\n", buttons));
        for (int level = 1; level <= buttons.Length; level++)
        {
            Assert.StartsWith($"scene {level}, timeScale 1: Game;", lines[2 * level - 1]);
        }
    }
}
