using UnityEngine;
using UnityEngine.SceneManagement;

public class PauseMenu : MonoBehaviour
{
    public GameObject pauseMenu; 
    public bool isPaused = false;

    [SerializeField]
    private GameObject music;

    [SerializeField]
    private GameObject timestop;

    void Start()
    {
        // Starts hidden so the menu matches isPaused being false.
        pauseMenu.SetActive(false); 
    }

    void Update()
    {
       
        if (Input.GetKeyDown(KeyCode.Escape)) // If Escape is pressed
        {
            // Escape toggles on isPaused, so the flag must stay in step with the menu's
            // visibility.
            if (isPaused)
            {
                ResumeGame(); // Resume if paused
            }
            else
            {
                PauseGame(); // Pause if running
            }
        }
    }

    public void PauseGame()
    {
        pauseMenu.SetActive(true); // Show pause menu
        // timestop is switched off while paused and back on in ResumeGame; it must be assigned.
        timestop.SetActive(false);
        Time.timeScale = 1f;
        isPaused = true;

        // music is optional here.
        if (music != null)
        {
            music.SetActive(false); // Deactivate this audio GameObject
        }
    }

    public void ResumeGame()
    {
        pauseMenu.SetActive(false); // Hide pause menu
        timestop.SetActive(true);
        Time.timeScale = 1f; // Resume the game
        isPaused = false;

         if (music != null)
        {
            music.SetActive(true); // Reactivate this audio GameObject
        }
    }
}
