/*
 * Draws the avatar screen: a title, a picker showing the texture and label for
 * GameManager.avatarIndex, and an OK button that goes to the menu screen with state
 * MENU_SELECTION.
 */
using UnityEngine;

public class AvatarSelection : MonoBehaviour
{
    static AvatarSelection _instance = null;
    public static AvatarSelection Instance { get { if (_instance == null) { _instance = FindObjectOfType(typeof(AvatarSelection)) as AvatarSelection; } return _instance; } set { _instance = value; } }

    public void UpdateUIScene()
    {
        UIController.Title("SELECT AVATAR");
        // TEX_AVATAR_01 + index picks the index-th avatar image, so those textures must be
        // consecutive in IMAGE_TYPE; the label is 1-based, so index 0 reads "AVATAR 1".
        UIController.Picker(gameObject, 540, 220, IMAGE_TYPE.TEX_AVATAR_01 + GameManager.Instance.avatarIndex, "AVATAR " + (GameManager.Instance.avatarIndex + 1), 3);
        if (gui.Button(540, 600, 200, 80, IMAGE_TYPE.BTN_OK, IMAGE_TYPE.BTN_OK))
            UIController.Go(gameObject, UIController.Instance.MenuSelection, GAME_STATE.MENU_SELECTION, 0);
    }
}
