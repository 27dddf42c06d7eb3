/*
 * Builds a GameHost from an optional WIDTHxHEIGHT and save folder, runs two frames and prints the
 * first screen, then runs one command per input line until input ends or quit, printing the screen
 * after each.
 */
using System;
using System.IO;

/// <summary>The start: `Host [WIDTHxHEIGHT] [save folder]`, then commands on standard input.</summary>
public static class Program
{
	public static void Main(string[] args)
	{
		string[] size = (args.Length > 0 ? args[0] : "1024x768").Split('x');
		string folder = args.Length > 1 ? args[1] : Path.Combine(Environment.CurrentDirectory, "save");
		GameHost host = new GameHost(int.Parse(size[0]), int.Parse(size[1]), folder);
		host.Frames(2);
		Console.Write(host.Screenshot());
		string line;
		while ((line = Console.ReadLine()) != null)
		{
			try
			{
				if (!host.Run(line))
					return;
			}
			catch (Exception e) when (e is FormatException || e is InvalidOperationException)
			{
				// A malformed command prints the usage and skips the screenshot; any other
				// exception ends the program.
				Console.WriteLine("? " + e.Message + " (click X Y, touch X Y, trigger NAME, frames N, pause, resume, quit)");
				continue;
			}
			Console.Write(host.Screenshot());
		}
	}
}
