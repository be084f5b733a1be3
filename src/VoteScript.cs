/*
 * Drives the vote screens. It records a yes or no choice in PlayerPrefs based on which tick is
 * active, later shows the matching result panel, and clears everything on reset.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.Audio;

public class VoteScript : MonoBehaviour
{

    public GameObject yesTick;
    public GameObject noTick;

    public GameObject yesPanel;
    public GameObject noPanel;

    public GameObject choose;

    public GameObject votePage;
    public GameObject voteAgainPanel;
    public GameObject processingPage;

    public AudioMixerSnapshot normal;

    public void Start()
    {
        normal.TransitionTo(.01f);
    }
    public void Vote()
    {

        // Exactly one tick must be active; if both are active, no branch matches and nothing
        // happens.
        if (yesTick.activeSelf && !noTick.activeSelf)
        {
            PlayerPrefs.SetString("Vote", "yes");
            votePage.SetActive(false);
            processingPage.SetActive(true);
        }
        else if (noTick.activeSelf && !yesTick.activeSelf)
        {
            PlayerPrefs.SetString("Vote", "no");
            votePage.SetActive(false);
            processingPage.SetActive(true);
        }
        else if (!yesTick.activeSelf && !noTick.activeSelf)
        {
            choose.SetActive(true);
        }

    }

    public void FinalPage()
    {
        // Reads the choice saved by Vote; with no stored vote, neither panel is shown.
        if (PlayerPrefs.GetString("Vote") == "yes")
        {
            yesPanel.SetActive(true);
        }
        else if (PlayerPrefs.GetString("Vote") == "no")
        {
            noPanel.SetActive(true);
        }
    }

    public void ResetVote()
    {
        // Clears every PlayerPrefs key, not only Vote, before reloading the active scene to
        // restore its initial objects.
        PlayerPrefs.DeleteAll();
        SceneManager.LoadScene(SceneManager.GetActiveScene().name);
    }

    public void LinkSite()
    {
        Application.OpenURL("https://studio.example/");
    }

    public void LinkTwitter()
    {
        Application.OpenURL("https://twitter.com/examplestudio");
    }
}
