/*
 * Plays a timed series of status messages on a UI text, then reveals the finished state. Start
 * launches a single coroutine that changes the text every two seconds. It then hides the bar,
 * moves the mixer to the done snapshot and activates the sound and final button objects.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Audio;

public class ProcessingScript : MonoBehaviour
{
    public Text processing;
    public GameObject toFinalButton;
    public GameObject processingBar;
    public GameObject processingDoneSound;
    public AudioMixerSnapshot done;

    // Use this for initialization
    void Start()
    {
        StartCoroutine(TextChange());
    }

    IEnumerator TextChange()
    {
        processing.text = "Processing vote...";
        yield return new WaitForSeconds(2f);

        processing.text = "Simulating reality...";
        yield return new WaitForSeconds(2f);

        processing.text = "Wasting taxpayer funds...";
        yield return new WaitForSeconds(2f);

        processing.text = "Fuelling hatred...";
        yield return new WaitForSeconds(2f);

        processing.text = "Showing meaningless text...";
        yield return new WaitForSeconds(2f);

        // Runs after five two-second waits, so about ten seconds after Start.
        processingBar.SetActive(false);

        processing.text = "Reality, Ready!";
        done.TransitionTo(.1f);

        processingDoneSound.SetActive(true);
        toFinalButton.SetActive(true);
    }
}
