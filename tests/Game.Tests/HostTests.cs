/*
 * Drives the game through a headless host, at several screen sizes and through the console
 * program, and checks the main menu, clicks, saving and the replies to bad commands. Each test
 * resets the SDK state first and saves into its own new temporary folder.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

public class HostTests
{
	static string NewFolder()
	{
		return Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
	}

	// The SDK stand-ins keep their state and subscribers across games: each test starts clean.
	internal static void ResetSdks()
	{
		FlurryAndroid.Reset();
		TapjoyAndroid.Reset();
		IABAndroid.Reset();
		AdMobAndroid.Reset();
		ChartBoostAndroid.Reset();
	}

	static void ClickCentre(GameHost host, GUIControl control)
	{
		// Clicks the middle of the control, e.g. a rect at (100, 200) sized 80x40 is clicked at
		// (140, 220).
		host.Click(control.rect.x + control.rect.width / 2, control.rect.y + control.rect.height / 2);
	}

	// Every device family draws its main menu; a tap on what it shows leads to another screen, and
	// quitting saves the progress that the next start loads.
	[Theory]
	[InlineData(1024, 768)]
	[InlineData(2048, 1536)]
	[InlineData(960, 640)]
	[InlineData(480, 320)]
	[InlineData(800, 480)]
	public void EachFamilyStartsAtTheMainMenuAndClicksThrough(int width, int height)
	{
		ResetSdks();
		string folder = NewFolder();
		GameHost host = new GameHost(width, height, folder);
		host.Frames(2);
		Assert.StartsWith("state 2\n", host.Screenshot());
		Assert.Contains(GUI.Controls, c => c.kind == "Button");

		GUIControl ok = GUI.Controls.FirstOrDefault(c => c.kind == "Button" && c.text == "OK");
		// An OK button may be showing first; it is pressed before the menu buttons are tried.
		if (ok != null)
			ClickCentre(host, ok);
		// Tries at most ten clicks and cycles through the buttons by index modulo their count,
		// stopping as soon as the state is no longer 2.
		for (int i = 0; i < 10 && host.Game.GameState == 2; i++)
			ClickCentre(host, GUI.Controls.Where(c => c.kind == "Button").ElementAt(i % GUI.Controls.Count(c => c.kind == "Button")));
		Assert.NotEqual(2, host.Game.GameState);

		host.Game.CoinNum = 1234;
		Assert.False(host.Run("quit"));
		// A second host on the same folder must load the coins that quitting saved.
		Assert.Equal(1234, new GameHost(width, height, folder).Game.CoinNum);
	}

	[Fact]
	public void CommandsPrintTheScreenAndUnreadableLinesAreSkipped()
	{
		ResetSdks();
		TextReader stdin = Console.In;
		TextWriter stdout = Console.Out;
		StringWriter output = new StringWriter();
		try
		{
			// The script covers two frames, an unknown command, a trigger with no car in the
			// scene, quit, and one line after quit.
			Console.SetIn(new StringReader("frames 2\nclick here\ntrigger Plane\nquit\nframes 1\n"));
			Console.SetOut(output);
			Program.Main(new[] { "1024x768", NewFolder() });
		}
		finally
		{
			// The real console streams are put back even if Main throws, so later tests write to
			// the real console.
			Console.SetIn(stdin);
			Console.SetOut(stdout);
		}
		string[] lines = output.ToString().Split('\n');
		Assert.Equal(2, lines.Count(l => l == "state 2"));
		Assert.Contains(lines, l => l.StartsWith("Button (") && l.EndsWith(" OK"));
		Assert.Contains(lines, l => l.StartsWith("? unknown command: click here"));
		Assert.Contains(lines, l => l.StartsWith("? no car in the scene"));
	}
}
