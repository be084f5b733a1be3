// Plays Unity's part: lays out the vote scene as its scene file would, runs the clock and
// delivers the clicks named on the command line.
using UnityEngine;
using UnityEngine.Audio;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public static class Program
{
	static VoteScript vote;

	public static void Main(string[] clicks)
	{
		// LoadScene calls the builder straight away, so the builder must be set first. Build in
		// turn fills vote, which the clicks below need.
		SceneManager.builder = Build;
		SceneManager.LoadScene("Vote");
		// Every click, known or not, is followed by ten seconds of clock, so for yes, vote, final
		// the vote lands at 10.0s and final at 20.0s.
		foreach (var click in clicks)
		{
			switch (click)
			{
				// The ticks are check boxes.
				case "yes": vote.yesTick.SetActive(!vote.yesTick.activeSelf); break;
				case "no": vote.noTick.SetActive(!vote.noTick.activeSelf); break;
				case "vote": vote.Vote(); break;
				case "final": vote.FinalPage(); break;
				case "reset": vote.ResetVote(); break;
				case "site": vote.LinkSite(); break;
				case "twitter": vote.LinkTwitter(); break;
			}
			// Advance resumes each coroutine whose wait ends within these ten seconds, so any
			// waits a click started play out before the next click.
			Time.Advance(10);
		}
	}

	/// <summary>
	/// A component's Start runs only when its object is first shown. Only the objects listed at the
	/// end start now, in that order; the processing page's script waits until the page itself is
	/// shown.
	/// </summary>
	static void Build(string scene)
	{
		var camera = new GameObject("camera");
		camera.AddComponent<CameraScript>();
		var intro = new GameObject("intro text");
		intro.AddComponent<IntroTextScript>();
		var voteObject = new GameObject("vote");
		vote = voteObject.AddComponent<VoteScript>();
		vote.yesTick = new GameObject("yes tick");
		vote.noTick = new GameObject("no tick");
		vote.yesPanel = new GameObject("yes panel");
		vote.noPanel = new GameObject("no panel");
		vote.choose = new GameObject("choose");
		vote.choose.AddComponent<Disable>();
		vote.votePage = new GameObject("vote page");
		vote.voteAgainPanel = new GameObject("vote again panel");
		vote.processingPage = new GameObject("processing page");
		vote.normal = new AudioMixerSnapshot { name = "normal" };
		var processing = vote.processingPage.AddComponent<ProcessingScript>();
		processing.processing = vote.processingPage.AddComponent<Text>();
		processing.processingBar = new GameObject("processing bar");
		processing.toFinalButton = new GameObject("final button");
		processing.processingDoneSound = new GameObject("done sound");
		processing.done = new AudioMixerSnapshot { name = "done" };
		foreach (var shown in new[] { camera, intro, voteObject, vote.votePage, processing.processingBar })
		{
			shown.SetActive(true);
		}
	}
}
