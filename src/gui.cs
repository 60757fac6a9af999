/*
 * Every helper converts layout numbers to screen pixels through Scaled before calling Unity's GUI,
 * and textures are cached per IMAGE_TYPE so each one is loaded once.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Draws on a 1280x800 layout scaled to the screen. An IMAGE_TYPE's texture is loaded from Resources by its name.
/// </summary>
public static class gui
{
    static Dictionary<IMAGE_TYPE, Texture2D> textures = new Dictionary<IMAGE_TYPE, Texture2D>();

    static Rect Scaled(float x, float y, float w, float h)
    {
        // On a 1920x1080 screen sx is 1.5 and sy is 1.35, so (100, 100, 200, 50) becomes (150,
        // 135, 300, 67.5). The axes scale separately, so the layout stretches rather than keeping
        // its aspect.
        float sx = Screen.width / 1280f, sy = Screen.height / 800f;
        return new Rect(x * sx, y * sy, w * sx, h * sy);
    }

    static Texture2D Texture(IMAGE_TYPE type)
    {
        if (!textures.ContainsKey(type))
        {
            // A failed load is cached as well, so a missing texture is not retried.
            textures[type] = Resources.Load<Texture2D>(type.ToString());
        }
        return textures[type];
    }

    public static void DrawTexture(float x, float y, float w, float h, IMAGE_TYPE type)
    {
        GUI.DrawTexture(Scaled(x, y, w, h), Texture(type));
    }

    public static void BeginGroup(float x, float y, float w, float h, string text)
    {
        GUI.BeginGroup(Scaled(x, y, w, h), text);
    }

    public static void EndGroup()
    {
        GUI.EndGroup();
    }

    public static void Label(float x, float y, float w, float h, string text, int fontSize, FontStyle fontStyle, Color color, TextAnchor anchor)
    {
        GUIStyle style = new GUIStyle();
        // Integer math scales the size with height and truncates: size 28 on a 1080-high screen
        // gives 28*1080/800 = 37.
        style.fontSize = fontSize * Screen.height / 800;
        style.fontStyle = fontStyle;
        style.alignment = anchor;
        // The tint applies to this label only and is set back to white afterwards, so later draws
        // are untinted.
        GUI.color = color;
        GUI.Label(Scaled(x, y, w, h), text, style);
        GUI.color = Color.white;
    }

    public static bool Button(float x, float y, float w, float h, IMAGE_TYPE normal, IMAGE_TYPE active)
    {
        return GUI.Button(Scaled(x, y, w, h), Texture(normal), GUIStyle.none);
    }

    public static bool Button(float x, float y, float w, float h, string text, GUIStyle style)
    {
        return GUI.Button(Scaled(x, y, w, h), text, style);
    }
}
