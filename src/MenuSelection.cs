/*
 * Draws the main menu: coins with a store shortcut, buttons into quick match, tournament and
 * settings, a share button and a row of six link buttons, each routed to
 * GameManager.SetToActiveButton with its own code. Tournament opens team selection while the saved
 * selectTourTeam is -1, else goes straight to match selection.
 */
using UnityEngine;

public class MenuSelection : MonoBehaviour
{
    static MenuSelection _instance = null;
    public static MenuSelection Instance { get { if (_instance == null) { _instance = FindObjectOfType(typeof(MenuSelection)) as MenuSelection; } return _instance; } set { _instance = value; } }

    static readonly string[] links = { "MORE GAMES", "GOOGLE", "LEADERBOARD", "ACHIEVEMENTS", "RATE US", "REMOVE ADS" };

    public void UpdateUIScene()
    {
        GameManager gm = GameManager.Instance;
        UIController ui = UIController.Instance;
        // Back from a match the last menu screen is still up: show the menu in its place.
        if (gm.currentWindowIndex == 1)
        {
            GameStates.setCurrentState = GAME_STATE.MENU_SELECTION;
            // gm.currentScreen is the screen that was up when the match started, such as the court
            // screen after PLAY in CourtSelection.
            gm.SetToNextScreen(gm.currentScreen, gameObject);
        }
        UIController.Coins();
        if (gui.Button(1160, 40, 60, 60, IMAGE_TYPE.BTN_PLUS_NORMAL, IMAGE_TYPE.BTN_PLUS_NORMAL))
        {
            gm.GotoStoreScreen(gameObject);
            // The store shortcut reaches GameManager first, then switches to the store screen.
            UIController.Go(gameObject, ui.StoreSelection, GAME_STATE.STORE, 0);
        }
        if (UIController.Button(440, 200, 400, 90, "QUICK MATCH"))
            UIController.Go(gameObject, ui.QuickMatchSelection, GAME_STATE.QUICK_MATCH, 0);
        if (UIController.Button(440, 320, 400, 90, "TOURNAMENT"))
        {
            if (PlayerPrefs.GetInt("selectTourTeam") == -1)
                UIController.Go(gameObject, ui.TourTeamSelection, GAME_STATE.TOUR_TEAM, 0);
            else
                UIController.Go(gameObject, ui.TourMatchSelection, GAME_STATE.TOUR_MATCH, 0);
        }
        if (UIController.Button(440, 440, 400, 90, "SETTINGS"))
            UIController.Go(gameObject, ui.SettingSelection, GAME_STATE.SETTINGS, 0);
        if (gui.Button(30, 680, 100, 90, IMAGE_TYPE.BTN_SS_SHARE, IMAGE_TYPE.BTN_SS_SHARE))
            gm.SetToActiveButton(gameObject, string.Empty, 13);
        // Links get codes 17 to 22 in array order, "MORE GAMES" 17 through "REMOVE ADS" 22, placed
        // at x 150 to 1075 in steps of 185.
        for (int i = 0; i < links.Length; i++)
        {
            if (UIController.Button(150 + i * 185, 680, 175, 90, links[i]))
                gm.SetToActiveButton(gameObject, string.Empty, 17 + i);
        }
    }
}
