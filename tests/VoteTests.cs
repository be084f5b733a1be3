using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

// One class, as the engine's state is static.
public class VoteTests
{
	// Plays the clicks on a fresh install; each line is led by its time since the start.
	static List<string> Play(params string[] clicks)
	{
		PlayerPrefs.DeleteAll();
		var output = new StringWriter();
		Console.SetOut(output);
		// The clock never goes back, so a line stamped [40.0s] in a run begun at 30.0 becomes
		// "10.0 …". The number is read between the bracket and the 's', and the text after the
		// bracket keeps its leading space.
		var start = Time.time;
		Program.Main(clicks);
		return output.ToString().Split('\n', StringSplitOptions.RemoveEmptyEntries)
			.Select(line => $"{double.Parse(line[1..line.IndexOf('s')]) - start:0.0}{line[(line.IndexOf(']') + 1)..]}").ToList();
	}

	[Fact]
	public void StartIsFullscreenInTheNormalMix()
	{
		var lines = Play();
		Assert.Contains("0.0 screen 1280x720 fullscreen True", lines);
		Assert.Contains("0.0 mix normal", lines);
	}

	[Theory]
	[InlineData("yes", "no")]
	[InlineData("no", "yes")]
	public void VoteGoesThroughToItsPanel(string tick, string other)
	{
		var lines = Play(tick, "vote", "final");
		Assert.Contains("10.0 hide vote page", lines);
		Assert.Contains("10.0 show processing page", lines);
		Assert.Contains($"20.0 show {tick} panel", lines);
		Assert.DoesNotContain($"20.0 show {other} panel", lines);
	}

	[Fact]
	public void VoteWithoutOneTickGoesNowhere()
	{
		// What follows the scene's load.
		var load = Play().Count;
		Assert.Equal(new[] { "0.0 show choose", "1.1 hide choose" }, Play("vote").Skip(load));
		Assert.Equal(new[] { "0.0 show yes tick", "10.0 show no tick" }, Play("yes", "no", "vote", "final").Skip(load));
		Assert.Empty(Play("final").Skip(load));
	}

	[Fact]
	public void ProcessingShowsFiveMessagesThenTheButton()
	{
		// The three skipped lines are the shown no tick, the hidden vote page and the shown
		// processing page. The messages then come two seconds apart from the vote at 10.0.
		Assert.Equal(new[] { "10.0 text Processing vote...", "12.0 text Simulating reality...", "14.0 text Wasting taxpayer funds...", "16.0 text Fuelling hatred...", "18.0 text Showing meaningless text...", "20.0 hide processing bar", "20.0 text Reality, Ready!", "20.0 mix done", "20.0 show done sound", "20.0 show final button" }, Play("no", "vote").Skip(Play().Count + 3));
	}

	[Fact]
	public void ResetBringsTheVotePageBackWithNoVote()
	{
		var lines = Play("yes", "vote", "reset", "final");
		Assert.Contains("20.0 show vote page", lines);
		Assert.DoesNotContain("30.0 show yes panel", lines);
	}

	[Fact]
	public void LinksOpenTheStudioPages()
	{
		var lines = Play("site", "twitter");
		Assert.Contains("0.0 open https://studio.example/", lines);
		Assert.Contains("10.0 open https://twitter.com/examplestudio", lines);
	}
}
