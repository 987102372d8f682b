/*
 * Counts a timer down by frame time. At zero it shows the lose image and freezes time. Each frame
 * it writes the remaining time as minutes and seconds.
 */
using UnityEngine;
using TMPro;

public class Countdown : MonoBehaviour
{
    [SerializeField]
    private TextMeshProUGUI timerText;
    [SerializeField]
    private float remainingTime;
    [SerializeField]
    private GameObject LoseImage;

    void Update()
    {
        if (remainingTime > 0)
        {
            remainingTime -= Time.deltaTime;
        }
        else if (remainingTime <= 0)
        {
            remainingTime = 0;
        
        if (LoseImage != null )
            {
                LoseImage.SetActive(true);
                Time.timeScale = 0f;
            }
        }

        int minutes = Mathf.FloorToInt(remainingTime / 60);
        // For example, 125.7 seconds gives 2 minutes and 5 seconds, shown as 02:05.
        int seconds = Mathf.FloorToInt(remainingTime % 60);

        timerText.text = string.Format("{0:00}:{1:00}", minutes, seconds);
    }
}
