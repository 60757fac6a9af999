// Does the host's part for the game: loads the first scene, runs frames at a fixed step and feeds the pointer.
using System.Collections.Generic;
using UnityEngine;

public static class Host
{
    public const float Step = 1f / 60;

    /// <summary>A fresh game over the saved progress in prefsFile, one frame run.</summary>
    public static void Start(string prefsFile)
    {
        Engine.Reset();
        PlayerPrefs.Open(prefsFile);
        Scenes.Register();
        Engine.LoadScene("UI_VOLLEY_BALL");
        Frames(1);
    }

    public static void Frames(int n)
    {
        for (int i = 0; i < n; i++)
        {
            Engine.Frame(Step);
        }
    }

    public static void Wait(float seconds)
    {
        Frames((int)(seconds / Step));
    }

    /// <summary>A touch at (x, y) of the 1280x800 layout, then about one second of frames.</summary>
    public static void Tap(float x, float y)
    {
        Input.Pointer(x, y, true, true);
        Frames(1);
        Input.Pointer(x, y, false);
        Wait(1);
    }

    /// <summary>A swipe from (x1, y1) to (x2, y2) over ten frames.</summary>
    public static void Drag(float x1, float y1, float x2, float y2)
    {
        for (int i = 0; i <= 10; i++)
        {
            Input.Pointer(x1 + (x2 - x1) * i / 10, y1 + (y2 - y1) * i / 10, true);
            Frames(1);
        }
        Input.Pointer(x2, y2, false);
        Wait(1);
    }

    /// <summary>Each texture, label and button that the last frame drew, with its rectangle and text.</summary>
    public static List<string> Look()
    {
        return GUI.drawn;
    }
}
