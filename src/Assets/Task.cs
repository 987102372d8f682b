using UnityEngine;
using TMPro;

public class Task : MonoBehaviour
{
    [SerializeField]
    private GameObject winImage; // Reference to the Win Image GameObject

    [SerializeField]
    private GameObject LoseImage; // Reference to the Lose Image GameObject

    [SerializeField]
    private TextMeshProUGUI attemptsText; // TextMeshPro UI element for displaying the attempts count

    private int maxAttempts = 3; // Maximum number of attempts
    private int currentAttempts = 0; // Current number of attempts used

    [SerializeField]
    private GameObject music; 

    [SerializeField]
    private GameObject countdown; 

    public void WinScene()
    {
        // music is used without a check, so it must be assigned along with winImage.
        if (winImage != null)
        {
            winImage.SetActive(true); // Show the Win Image 
            music.SetActive(false);
            Time.timeScale = 0f;
        }
        else
        {
            Debug.LogWarning("Win Image GameObject is not assigned.");
        }
    }

     [SerializeField]
    private GameObject gameaudio;
    public void playAudio()
    {
        gameaudio.SetActive(true);
        // WaitForSeconds runs on scaled time, so after WinScene sets timeScale to 0 the switch-off
        // waits. A second call starts another coroutine, and the earliest one switches the object
        // off.
        StartCoroutine(DeactivateGameAudioAfterDelay(9f));
    }

    private System.Collections.IEnumerator DeactivateGameAudioAfterDelay(float delay)
    {
        yield return new WaitForSeconds(delay);
        gameaudio.SetActive(false);
    }


    public void Attempts()
    {
        // Three calls fill the counter to 3/3; only a call made once it is full shows the lose
        // image.
        if (currentAttempts < maxAttempts)
        {
            currentAttempts++; // Increment attempts
            UpdateAttemptsText(); // Update the UI text
        }
        else
        {
            if (LoseImage != null)
            {
                LoseImage.SetActive(true); // Show the Lose Image
                music.SetActive(false);
                countdown.SetActive(false);
                Time.timeScale = 1f;
            }
        }
    }

    private void UpdateAttemptsText()
    {
        if (attemptsText != null)
        {
            // Shows, for example, "2/3".
            attemptsText.text = currentAttempts + "/" + maxAttempts; // Display attempts count
        }
        else
        {
            Debug.LogWarning("Attempts TextMeshProUGUI is not assigned.");
        }
    }

}
