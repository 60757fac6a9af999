/*
 * Holds the scene's screen objects and the shared drawing helpers that the selection screens call
 * on each GUI pass. Screen moves go through GameManager. Go records the current and next screen
 * and the state, then triggers a button case whose tween ends the move. Back sets the state and
 * asks GameManager for the next screen itself.
 */
using UnityEngine;

public class UIController : MonoBehaviour
{
    public GameObject AvatarSelection, MenuSelection, QuickMatchSelection, CourtSelection, TourTeamSelection, TourMatchSelection, TourInfoSelection, StoreSelection, SettingSelection;
    /// <summary>
    /// The store screen's back button reads this to decide where to return and which state to
    /// restore.
    /// </summary>
    [HideInInspector] public GameObject PreviousScreen;

    static UIController _instance = null;
    public static UIController Instance { get { if (_instance == null) { _instance = FindObjectOfType(typeof(UIController)) as UIController; } return _instance; } set { _instance = value; } }

    // A screen-changing button: the move happens when the button's tween ends (RequestToLoadLevel case n).
    public static void Go(GameObject screen, GameObject next, GAME_STATE state, int n)
    {
        GameManager.Instance.currentScreen = screen;
        GameManager.Instance.nextScreen = next;
        GameStates.setCurrentState = state;
        GameManager.Instance.SetToActiveButton(screen, string.Empty, n);
    }

    // The back button (14): its case only animates, so the screen moves itself.
    public static bool Back(GameObject screen, GameObject next, GAME_STATE state)
    {
        if (!gui.Button(30, 690, 90, 90, IMAGE_TYPE.BTN_BACK_NORMAL, IMAGE_TYPE.BTN_BACK_NORMAL))
            return false;
        GameStates.setCurrentState = state;
        GameManager.Instance.SetToActiveButton(screen, string.Empty, 14);
        GameManager.Instance.SetToNextScreen(screen, next);
        return true;
    }

    public static bool Button(float x, float y, float w, float h, string text)
    {
        // The styled label carries the look, and the button over the same rect is what answers the
        // click.
        gui.Label(x, y, w, h, text, 28, FontStyle.Bold, Color.white, TextAnchor.MiddleCenter);
        return gui.Button(x, y, w, h, text, GUIStyle.none);
    }

    public static void Title(string text)
    {
        gui.Label(0, 30, 1280, 80, text, 50, FontStyle.Bold, Color.white, TextAnchor.MiddleCenter);
    }

    public static void Coins()
    {
        gui.Label(880, 40, 260, 60, GameManager.Instance.totalGameCoins.ToString(), 36, FontStyle.Bold, new Color(1, 0.78f, 0.06f), TextAnchor.MiddleRight);
    }

    // An image with its name and left/right buttons (cases left and left + 1).
    public static void Picker(GameObject screen, float x, float y, IMAGE_TYPE image, string name, int left)
    {
        gui.DrawTexture(x, y, 200, 200, image);
        gui.Label(x - 50, y + 210, 300, 50, name, 32, FontStyle.Bold, Color.white, TextAnchor.MiddleCenter);
        // The arrows sit 110 left of and 210 right of the image. With the image at x 540, they
        // span 430 to 530 and 750 to 850.
        if (Button(x - 110, y + 50, 100, 100, "<"))
            GameManager.Instance.SetToActiveButton(screen, string.Empty, left);
        if (Button(x + 210, y + 50, 100, 100, ">"))
            GameManager.Instance.SetToActiveButton(screen, string.Empty, left + 1);
    }
}
