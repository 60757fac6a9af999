/*
 * Lets the player pick a tournament team. The picker shows the team at tourPlayerIndex and its
 * arrows send button cases 9 and 10 to GameManager. OK moves on to the tournament list through
 * case 1, and back returns to the menu.
 */
using UnityEngine;

public class TourTeamSelection : MonoBehaviour
{
    static TourTeamSelection _instance = null;
    public static TourTeamSelection Instance { get { if (_instance == null) { _instance = FindObjectOfType(typeof(TourTeamSelection)) as TourTeamSelection; } return _instance; } set { _instance = value; } }

    public void UpdateUIScene()
    {
        GameManager gm = GameManager.Instance;
        UIController.Title("SELECT YOUR TEAM");
        UIController.Picker(gameObject, 540, 220, IMAGE_TYPE.TEX_CON_01 + gm.tourPlayerIndex, gm.TEAMS[gm.tourPlayerIndex], 9);
        if (gui.Button(540, 600, 200, 80, IMAGE_TYPE.BTN_OK, IMAGE_TYPE.BTN_OK))
            UIController.Go(gameObject, UIController.Instance.TourMatchSelection, GAME_STATE.TOUR_MATCH, 1);
        UIController.Back(gameObject, UIController.Instance.MenuSelection, GAME_STATE.MENU_SELECTION);
    }
}
