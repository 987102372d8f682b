// The start does Unity's part: it builds and wires each scene's objects as the editor would,
// turns typed lines into clicks, key presses and passing time, and prints the screen.
using System;
using System.Linq;
using TMPro;
using UnityEngine;
using UnityEngine.SceneManagement;
using static System.Reflection.BindingFlags;

// Each frame advances game time by this many seconds before timeScale, so "wait 2" becomes round(2
// / 0.1) = 20 frames.
const float FrameLength = 0.1f;
bool quit = false;
// Application.Quit raises quitting, which sets this flag. The loop tests the flag before it reads
// the next line, so the screen after the quitting line still prints and no later line is read.
Application.quitting += () => quit = true;
// Build is subscribed before the first load so that scene 0 gets built too; each later LoadScene
// rebuilds its scene through Build.
SceneManager.sceneLoaded += Build;
SceneManager.LoadScene(0);
PrintScreen();
// PrintScreen sits in the loop's iterator, so a screen prints after every line, including after a
// continue or a caught exception.
for (string line; !quit && (line = Console.ReadLine()) != null; PrintScreen())
{
    try
    {
        if (line.StartsWith("wait "))
        {
            // Rounding absorbs float error: "wait 8.8" gives 88 frames. A zero or negative wait
            // runs no frames, and an unparsable number lands in the catch.
            for (int frames = (int)Math.Round(float.Parse(line.Substring(5)) / FrameLength); frames > 0; frames--)
            {
                MonoBehaviour.RunFrame(FrameLength);
            }
            continue;
        }
        // This picks the first behaviour, in object and component order, whose own class declares
        // a public instance method with exactly the typed name. Inherited methods such as
        // StartCoroutine never count as buttons.
        var button = SceneManager.GetActiveScene().GetRootGameObjects().SelectMany(o => o.GetComponents<MonoBehaviour>())
            .FirstOrDefault(b => b.GetType().GetMethod(line, Instance | Public | DeclaredOnly) != null);
        // A key name wins over a button of the same name.
        if (Enum.IsDefined(typeof(KeyCode), line))
        {
            Input.PressKey(Enum.Parse<KeyCode>(line));
        }
        else if (button != null)
        {
            button.GetType().GetMethod(line).Invoke(button, null);
        }
        else
        {
            Console.WriteLine($"No button is wired to '{line}'.");
            continue;
        }
        // One frame after the input lets Start and Update run. GetKeyDown sees the key only during
        // this frame, because RunFrame clears the press.
        MonoBehaviour.RunFrame(FrameLength);
    }
    catch (Exception exception)
    {
        // As Unity's console does.
        Console.WriteLine(exception.GetBaseException().Message);
    }
}

void Build(Scene scene)
{
    if (scene.buildIndex == 0)
    {
        Wire(Add("Menu").AddComponent<MainMenuManager>(), ("mainMenu", Add("MainMenu")), ("Levels", Add("Levels", false)), ("credits", Add("Credits", false)));
        return;
    }
    var game = Add("Game");
    game.AddComponent<MainMenuManager>();
    var background = Add("Background");
    background.AddComponent<Renderer>();
    background.AddComponent<BackgroundScroller>();
    var timer = Add("Timer");
    var music = Add("Music");
    var loseImage = Add("LoseImage", false);
    var attemptsText = Add("Attempts").AddComponent<TextMeshProUGUI>();
    attemptsText.text = "0/3";
    Wire(timer.AddComponent<Countdown>(), ("timerText", timer.AddComponent<TextMeshProUGUI>()), ("remainingTime", 60f), ("LoseImage", loseImage));
    Wire(game.AddComponent<Task>(), ("winImage", Add("WinImage", false)), ("LoseImage", loseImage), ("attemptsText", attemptsText),
        ("music", music), ("countdown", timer), ("gameaudio", Add("HintAudio", false)));
    Wire(Add("PauseMenu").AddComponent<PauseMenu>(), ("pauseMenu", Add("PausePanel", false)), ("music", music), ("timestop", timer));
    Wire(game.AddComponent<Reveal>(), ("previous", Add("Panel")), ("reveal", Add("NextPanel", false)), ("time", timer));
}

GameObject Add(string name, bool active = true)
{
    var added = new GameObject(name);
    added.SetActive(active);
    return added;
}

// Sets fields by name, as Unity does from a scene.
void Wire(object behaviour, params (string field, object value)[] fields)
{
    foreach (var (field, value) in fields)
    {
        // NonPublic lets this reach private [SerializeField] fields. A name the class lacks makes
        // GetField return null, and SetValue then throws.
        behaviour.GetType().GetField(field, Instance | Public | NonPublic).SetValue(behaviour, value);
    }
}

void PrintScreen()
{
    var scene = SceneManager.GetActiveScene();
    // Only active objects are listed, in creation order, each with its text and its renderer's
    // horizontal texture offset, for example "Background 0.105", or "Background 0" when no offset
    // was set.
    var shown = scene.GetRootGameObjects().Where(o => o.activeSelf).Select(o => o.name
        + (o.GetComponent<TextMeshProUGUI>() is { } text ? " " + text.text : "")
        + (o.GetComponent<Renderer>() is { } renderer ? $" {renderer.material.GetTextureOffset("_MainTex").x:0.###}" : ""));
    Console.WriteLine($"scene {scene.buildIndex}, timeScale {Time.timeScale}: " + string.Join("; ", shown));
}
