using System;

namespace AssemblyCSharp
{
	/// <summary>The game's log: tagged lines to the console. It never throws, as its callers sit in
	/// catch blocks.</summary>
	public static class TSLogger
	{
		public static void DEBUG(string tag, string msg) { Write("DEBUG", tag, msg); }

		public static void INFO(string tag, string msg) { Write("INFO", tag, msg); }

		public static void ERROR(string tag, string msg) { Write("ERROR", tag, msg); }

		static void Write(string level, string tag, string msg)
		{
			try
			{
				Console.Error.WriteLine(level + " [" + tag + "] " + msg);
			}
			catch (Exception)
			{
			}
		}
	}
}
