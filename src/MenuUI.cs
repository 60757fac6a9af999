/*
 * Draws the full-screen menu backdrop at GUI depth 1, behind the screens, fully opaque on the menu
 * and elsewhere at an alpha fading from `from` to `to` over `seconds` after SetToAlphaValue.
 */
using UnityEngine;

public class MenuUI : MonoBehaviour
{
    static MenuUI _instance = null;
    public static MenuUI Instance { get { if (_instance == null) { _instance = FindObjectOfType(typeof(MenuUI)) as MenuUI; } return _instance; } set { _instance = value; } }

    float from = 1f, to = 1f, seconds = 1f, time;

    public void SetToAlphaValue(float fromAlpha, float toAlpha, float fadeSeconds)
    {
        from = fromAlpha;
        to = toAlpha;
        seconds = fadeSeconds;
        time = 0;
    }

    void Update()
    {
        time += Time.deltaTime;
    }

    // The menu backdrop, behind the screens: full on the menu, fading behind the others.
    void OnGUI()
    {
        GUI.depth = 1;
        // Lerp clamps its t, so alpha holds at `to` once the fade ends; a fade from 1 to 0 over 2
        // s gives 0.75 after 0.5 s.
        GUI.color = new Color(1, 1, 1, GameStates.currentState == GAME_STATE.MENU_SELECTION ? 1f : Mathf.Lerp(from, to, time / seconds));
        gui.DrawTexture(0, 0, 1280, 800, IMAGE_TYPE.TEX_M_S_BG);
        // Resets the tint so later GUI draws aren't faded.
        GUI.color = Color.white;
    }
}
