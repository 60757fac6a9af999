/*
 * Draws the court screen: three stadium buttons side by side, a glow behind the chosen one, each
 * court's reward from CourtReward, a PLAY button and a back button to the quick match screen.
 */
using UnityEngine;

public class CourtSelection : MonoBehaviour
{
    static CourtSelection _instance = null;
    public static CourtSelection Instance { get { if (_instance == null) { _instance = FindObjectOfType(typeof(CourtSelection)) as CourtSelection; } return _instance; } set { _instance = value; } }

    public void UpdateUIScene()
    {
        GameManager gm = GameManager.Instance;
        UIController.Title("SELECT COURT");
        for (int i = 0; i < 3; i++)
        {
            // Gives x = 70, 470 and 870 for buttons 340 wide, leaving 60 between them.
            float x = 70 + i * 400;
            if (gm.courtIndex == i)
                gui.DrawTexture(x - 15, 185, 370, 330, IMAGE_TYPE.TEX_TOUR_GLOW);
            if (gui.Button(x, 200, 340, 300, IMAGE_TYPE.TEX_STADIUM1 + i, IMAGE_TYPE.TEX_STADIUM1 + i))
            {
                SoundController.Instance.playSound(5);
                gm.courtIndex = i;
            }
            gui.Label(x, 520, 340, 50, "REWARD " + gm.CourtReward[i], 30, FontStyle.Bold, new Color(1, 0.78f, 0.06f), TextAnchor.MiddleCenter);
        }
        if (UIController.Button(1080, 690, 170, 90, "PLAY"))
        {
            // Recorded so MenuSelection can swap this screen for the menu after the match.
            gm.currentScreen = gameObject;
            gm.SetToActiveButton(gameObject, string.Empty, 11);
        }
        UIController.Back(gameObject, UIController.Instance.QuickMatchSelection, GAME_STATE.QUICK_MATCH);
    }
}
