/*
 * Draws the settings: music and sound buttons whose textures show GameManager.isMusicPause and
 * isSoundPause, presses passed to SetToActiveButton as 16 for music and 15 for sound, and back to
 * the menu.
 */
using UnityEngine;

public class SettingSelection : MonoBehaviour
{
    static SettingSelection _instance = null;
    public static SettingSelection Instance { get { if (_instance == null) { _instance = FindObjectOfType(typeof(SettingSelection)) as SettingSelection; } return _instance; } set { _instance = value; } }

    public void UpdateUIScene()
    {
        GameManager gm = GameManager.Instance;
        UIController.Title("SETTINGS");
        // This screen only reads the flags; the presses go to SetToActiveButton.
        IMAGE_TYPE music = gm.isMusicPause ? IMAGE_TYPE.TEX_MUSIC_OFF : IMAGE_TYPE.TEX_MUSIC_ON;
        IMAGE_TYPE sound = gm.isSoundPause ? IMAGE_TYPE.TEX_SOUND_OFF : IMAGE_TYPE.TEX_SOUND_ON;
        if (gui.Button(340, 320, 250, 120, music, music))
            gm.SetToActiveButton(gameObject, string.Empty, 16);
        if (gui.Button(690, 320, 250, 120, sound, sound))
            gm.SetToActiveButton(gameObject, string.Empty, 15);
        UIController.Back(gameObject, UIController.Instance.MenuSelection, GAME_STATE.MENU_SELECTION);
    }
}
