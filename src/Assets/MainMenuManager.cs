using UnityEngine;
using UnityEngine.SceneManagement; // For loading new scenes

public class MainMenuManager : MonoBehaviour
{
    // Reference UI objects in the Menu Manager
    public GameObject mainMenu;     // Main Menu Canvas
    public GameObject Levels;      // Level Selection Canvas
    public GameObject credits;   // Credits Canvas

    // Function to show Main Menu
    public void ShowMainMenu()
    {
        mainMenu.SetActive(true);
        Levels.SetActive(false);
        credits.SetActive(false);
    }

    // Function to show Level Selection
    public void ShowLevels()
    {
        // Only the level canvas is toggled; the main menu stays active beneath it.
        Levels.SetActive(true);
    }

    // Function to hide Level Selection
    public void ExitLevels()
    {
        Levels.SetActive(false);
    }

    public void ShowCredits()
    {
        mainMenu.SetActive(false);
        Levels.SetActive(false);
        credits.SetActive(true);
    }

    // Function to quit the game
    public void QuitGame()
    {
        Application.Quit();
    }

    // Function to return to the main menu
    public void ReturnToMainMenu()
    {
        ShowMainMenu();
    }

    // Function to start level 1 from the main menu
    public void StartGame()
    {
        // Scene numbers follow the build settings order; index 0 is the main menu, as
        // BacktoMainMenu assumes.
        SceneManager.LoadScene(1);
    }

     public void Startlvltwo()
    {
        SceneManager.LoadScene(2);
    }

     public void Startlvlthree()
    {
        SceneManager.LoadScene(3);
    }

     public void Startlvlfour()
    {
        SceneManager.LoadScene(4);
    }

     public void Startlvlfive()
    {
        SceneManager.LoadScene(5);
    }

     public void Startlvlsix()
    {
        SceneManager.LoadScene(6);
    }


     public void Startlvlseven()
    {
        SceneManager.LoadScene(7);
    }

    public void BacktoMainMenu()
    {
        SceneManager.LoadScene(0);
        // Time scale is global and carries across scene loads, so a frozen game stays frozen
        // unless it is reset here.
        Time.timeScale = 1f; // Resume the game when returning to the main menu
    }

    public void RestartGame()
    {
        // Reloads whichever scene is active, by its build index.
        SceneManager.LoadScene(SceneManager.GetActiveScene().buildIndex);
        Time.timeScale = 1f;
    }
}
