/*
 * When a next object is assigned, shows it, hides the previous and timer objects, and sets time to
 * normal speed.
 */
using UnityEngine;

public class Reveal : MonoBehaviour
{
[SerializeField]
private GameObject reveal;
[SerializeField]
private GameObject previous;

[SerializeField]
private GameObject time;

public void revealNext()
    {
         if (reveal != null)
        {
            reveal.SetActive(true);
            previous.SetActive(false);
            time.SetActive(false);
            Time.timeScale = 1f;
        }
    }
}
