using System.IO;
using System.Linq;
using Xunit;

// The engine stand-in is one static host, so tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Starts the game from the start's own scenes over a fresh save file.</summary>
public static class Game
{
    public static string Start(string prefs = null)
    {
        prefs = prefs ?? Path.GetTempFileName();
        UnityEngine.Random.InitState(1);
        Host.Start(prefs);
        return prefs;
    }

    /// <summary>Taps at each x, y pair in turn.</summary>
    public static void Taps(params float[] xy)
    {
        for (int i = 0; i < xy.Length; i += 2) Host.Tap(xy[i], xy[i + 1]);
    }

    /// <summary>Whether the last frame drew something whose line holds text.</summary>
    public static bool Shows(string text)
    {
        return Host.Look().Any(l => l.Contains(text));
    }
}
