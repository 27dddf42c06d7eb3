// Stand-in for the Flurry analytics Android plug-in: records logged events and
// the session state in memory instead of sending them anywhere, and names each event on
// standard error, the game's log.
// This is a stand-in written from the game's calls, not the SDK.

using System.Collections.Generic;

public static class FlurryAndroid
{
    /// <summary>Every logged event in call order, with a copy of its parameters (empty if none).</summary>
    public static readonly List<KeyValuePair<string, Dictionary<string, string>>> Events =
        new List<KeyValuePair<string, Dictionary<string, string>>>();

    /// <summary>True between onStartSession and onEndSession.</summary>
    public static bool SessionRunning { get; private set; }

    /// <summary>Key given to the last onStartSession call.</summary>
    public static string ApiKey { get; private set; }

    public static void onStartSession(string apiKey)
    {
        ApiKey = apiKey;
        SessionRunning = true;
    }

    public static void onEndSession()
    {
        SessionRunning = false;
    }

    public static void logEvent(string eventName)
    {
        logEvent(eventName, null, false);
    }

    public static void logEvent(string eventName, bool isTimed)
    {
        logEvent(eventName, null, isTimed);
    }

    public static void logEvent(string eventName, Dictionary<string, string> parameters)
    {
        logEvent(eventName, parameters, false);
    }

    public static void logEvent(string eventName, Dictionary<string, string> parameters, bool isTimed)
    {
        Dictionary<string, string> copy = parameters == null
            ? new Dictionary<string, string>()
            : new Dictionary<string, string>(parameters);
        Events.Add(new KeyValuePair<string, Dictionary<string, string>>(eventName, copy));
        System.Console.Error.WriteLine("Flurry " + eventName + (copy.Count > 0 ? " " + string.Join(", ", System.Linq.Enumerable.Select(copy, p => p.Key + "=" + p.Value)) : ""));
    }

    /// <summary>Clears the logged events and the session state.</summary>
    public static void Reset()
    {
        Events.Clear();
        SessionRunning = false;
        ApiKey = null;
    }
}
