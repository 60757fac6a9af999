/*
 * Draws the quick match setup: player and opponent pickers, each showing TEX_CON_01 + index and
 * the name at that index of TEAMS, two buttons that store 0 or 1 in GameManager.setIndex, continue
 * to court selection, and back to the menu.
 */
using UnityEngine;

public class QuickMatchSelection : MonoBehaviour
{
    static QuickMatchSelection _instance = null;
    public static QuickMatchSelection Instance { get { if (_instance == null) { _instance = FindObjectOfType(typeof(QuickMatchSelection)) as QuickMatchSelection; } return _instance; } set { _instance = value; } }

    public void UpdateUIScene()
    {
        GameManager gm = GameManager.Instance;
        UIController.Title("QUICK MATCH");
        UIController.Picker(gameObject, 250, 200, IMAGE_TYPE.TEX_CON_01 + gm.playerIndex, gm.TEAMS[gm.playerIndex], 5);
        UIController.Picker(gameObject, 830, 200, IMAGE_TYPE.TEX_CON_01 + gm.oppIndex, gm.TEAMS[gm.oppIndex], 7);
        gui.Label(540, 250, 200, 100, "VS", 50, FontStyle.Bold, Color.white, TextAnchor.MiddleCenter);
        // The chosen button shows its ACTIVE texture and the other its NORMAL one, so the pair
        // mirrors setIndex.
        IMAGE_TYPE one = gm.setIndex == 0 ? IMAGE_TYPE.TEX_CS_1_ACTIVE : IMAGE_TYPE.TEX_CS_1_NORMAL;
        IMAGE_TYPE three = gm.setIndex == 1 ? IMAGE_TYPE.TEX_CS_3_ACTIVE : IMAGE_TYPE.TEX_CS_3_NORMAL;
        if (gui.Button(440, 540, 180, 90, one, one))
            SetIndex(0);
        if (gui.Button(660, 540, 180, 90, three, three))
            SetIndex(1);
        if (gui.Button(1080, 690, 170, 90, IMAGE_TYPE.BTN_CONTINUE, IMAGE_TYPE.BTN_CONTINUE))
            UIController.Go(gameObject, UIController.Instance.CourtSelection, GAME_STATE.COURT_SELECTION, 0);
        UIController.Back(gameObject, UIController.Instance.MenuSelection, GAME_STATE.MENU_SELECTION);
    }

    void SetIndex(int i)
    {
        // Sound 5 is the button click.
        SoundController.Instance.playSound(5);
        GameManager.Instance.setIndex = i;
    }
}
