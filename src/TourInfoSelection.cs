/*
 * Draws the chosen tournament's info screen: its number (selectedIndex plus one), the player's
 * team name, and four level cards, with a glow behind each card up to levelIndex. PLAY passes
 * button case 2 to GameManager, and back returns to the tournament list.
 */
using UnityEngine;

public class TourInfoSelection : MonoBehaviour
{
    static TourInfoSelection _instance = null;
    public static TourInfoSelection Instance { get { if (_instance == null) { _instance = FindObjectOfType(typeof(TourInfoSelection)) as TourInfoSelection; } return _instance; } set { _instance = value; } }

    public void UpdateUIScene()
    {
        GameManager gm = GameManager.Instance;
        UIController.Title("TOURNAMENT " + (gm.selectedIndex + 1));
        gui.Label(0, 110, 1280, 50, gm.TEAMS[gm.tourPlayerIndex], 34, FontStyle.Bold, new Color(1, 0.78f, 0.06f), TextAnchor.MiddleCenter);
        for (int i = 0; i < 4; i++)
        {
            // Cards step 290 from x 80, so the fourth starts at x 950. Each glow sits 15 left of
            // and 15 above its card and is 30 larger each way.
            float x = 80 + i * 290;
            if (i <= gm.levelIndex)
                gui.DrawTexture(x - 15, 185, 280, 330, IMAGE_TYPE.TEX_TOUR_GLOW);
            gui.DrawTexture(x, 200, 250, 300, IMAGE_TYPE.TEX_TOUR_LEVEL_01 + i);
        }
        if (UIController.Button(1080, 690, 170, 90, "PLAY"))
        {
            gm.currentScreen = gameObject;
            gm.SetToActiveButton(gameObject, string.Empty, 2);
        }
        UIController.Back(gameObject, UIController.Instance.TourMatchSelection, GAME_STATE.TOUR_MATCH);
    }
}
