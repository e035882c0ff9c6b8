using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

// the scripts share static state
[assembly: CollectionBehavior(DisableTestParallelization = true)]

// presses buttons through the example's own loading, and reads what was printed
static class Play
{
	public static string Press(params string[] buttons) {
		StringWriter printed = new StringWriter();
		TextWriter shown = Console.Out;
		Console.SetOut(printed);
		foreach (string button in buttons) {
			Player.Type(button);
		}
		Console.SetOut(shown);
		// Any unknown button name fails the test here instead of being ignored.
		Assert.DoesNotContain("no such button", printed.ToString());
		return printed.ToString();
	}

	public static string NewGame(params string[] buttons) {
		// Every game goes through the title's start button, so it begins from the same reset.
		return Press(new[] { "scene Title", "PushStartBt" }.Concat(buttons).ToArray());
	}

	// "c10012_A1*9 c10012_kettei": each button as often as it says
	public static string[] Taps(string buttons) {
		return buttons.Split(' ').SelectMany(b => b.Contains('*')
			? Enumerable.Repeat(b.Split('*')[0], int.Parse(b.Split('*')[1])) : new[] { b }).ToArray();
	}

	// "item_j=2 pass_f=1": g_root's shared values
	public static void Set(string state) {
		// RemoveEmptyEntries lets the theories pass an empty state string that sets nothing.
		foreach (string value in state.Split(' ', StringSplitOptions.RemoveEmptyEntries)) {
			typeof(g_root).GetField(value.Split('=')[0]).SetValue(null, int.Parse(value.Split('=')[1]));
		}
	}

	public static int Get(string name) {
		return (int)typeof(g_root).GetField(name).GetValue(null);
	}

	public static GameObject Find(string name) {
		return SceneManager.objects.First(o => o.name == name);
	}

	public static bool Shown(string name) {
		return Find(name).activeSelf;
	}

	public static string At(string name) {
		return Find(name).transform.localPosition.ToString();
	}

	// the example as a program of its own, started in folder with lines on its standard input
	public static string Run(string folder, string lines) {
		ProcessStartInfo start = new ProcessStartInfo("dotnet", typeof(Player).Assembly.Location) {
			WorkingDirectory = folder, RedirectStandardInput = true, RedirectStandardOutput = true
		};
		using (Process run = Process.Start(start)) {
			run.StandardInput.Write(lines);
			// Closing input lets the program see the end of its lines. Output is read before
			// waiting so a full pipe cannot stall both sides.
			run.StandardInput.Close();
			string printed = run.StandardOutput.ReadToEnd();
			run.WaitForExit();
			return printed;
		}
	}
}
