/*
 * Draws a scrollable row of ten tournament cards, each with its fee and prize, and lets the player
 * pick an unlocked one. The first draw after entering turns on swiping and calls
 * GetCurrentTeamListFromDB for the selected index. The flag shown keeps that to once, until Leave
 * clears it on either exit button and turns swiping off again.
 */
using UnityEngine;

public class TourMatchSelection : MonoBehaviour
{
    static TourMatchSelection _instance = null;
    public static TourMatchSelection Instance { get { if (_instance == null) { _instance = FindObjectOfType(typeof(TourMatchSelection)) as TourMatchSelection; } return _instance; } set { _instance = value; } }

    bool shown;

    public void UpdateUIScene()
    {
        GameManager gm = GameManager.Instance;
        UIController ui = UIController.Instance;
        if (!shown)
        {
            shown = true;
            gm.EnableSwipeControl();
            gm.GetCurrentTeamListFromDB(gm.selectedIndex);
        }
        UIController.Title("TOURNAMENTS");
        UIController.Coins();
        for (int i = 0; i < 10; i++)
        {
            // A card's x is its slot plus the eased swipe offset: card 3 at smoothValue -600 sits
            // at 60 + 900 - 600 = 360.
            float x = 60 + i * 300 + SwipeControl.Instance.smoothValue;
            // levelUnlock counts the open cards: with 2, only cards 0 and 1 respond and the rest
            // show the lock image.
            bool open = i < gm.levelUnlock;
            IMAGE_TYPE image = open ? IMAGE_TYPE.TEX_TOUR_1 + i : IMAGE_TYPE.TEX_TOUR_LOCK;
            if (i == gm.selectedIndex)
                gui.DrawTexture(x - 15, 155, 290, 330, IMAGE_TYPE.TEX_TOUR_GLOW);
            // Every card is drawn as a button; the open flag gates only the response to a tap.
            if (gui.Button(x, 170, 260, 300, image, image) && open)
            {
                SoundController.Instance.playSound(5);
                gm.selectedIndex = i;
                gm.GetCurrentTeamListFromDB(i);
            }
            gui.Label(x, 490, 260, 40, "FEE " + gm.EntryFee[i], 26, FontStyle.Bold, Color.white, TextAnchor.MiddleCenter);
            gui.Label(x, 530, 260, 40, "PRIZE " + gm.WinPrize[i], 26, FontStyle.Bold, new Color(1, 0.78f, 0.06f), TextAnchor.MiddleCenter);
        }
        // Unpaid it charges the fee (or opens the store); paid it goes on to the tournament's rounds.
        IMAGE_TYPE entry = gm.feeIndex == 0 ? IMAGE_TYPE.BTN_ENTRY_FEE : IMAGE_TYPE.BTN_CONTINUE;
        if (gui.Button(540, 640, 200, 90, entry, entry))
        {
            Leave();
            UIController.Go(gameObject, ui.TourInfoSelection, GAME_STATE.TOUR_INFO, 12);
        }
        if (UIController.Back(gameObject, ui.MenuSelection, GAME_STATE.MENU_SELECTION))
            Leave();
    }

    void Leave()
    {
        shown = false;
        GameManager.Instance.DisableSwipeControl();
    }
}
