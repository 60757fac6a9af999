/*
 * Shows the match result window once matchResultIndex leaves -1 (InGameController sets 1 for a
 * win, 0 for a loss): a background by match kind and result, then sets, hits, passes and coins.
 * Continue closes it, restores time scale, swaps the music back to the menu clip and loads the
 * menu scene in MENU_SELECTION.
 */
using UnityEngine;

public class PopUpManager : MonoBehaviour
{
	public bool isPopUpEnable;
	public int matchResultIndex = -1;

	static PopUpManager _instance = null;
	public static PopUpManager Instance { get { if (_instance == null) { _instance = FindObjectOfType (typeof(PopUpManager)) as PopUpManager; } return _instance; } set { _instance = value; } }

	void OnGUI ()
	{
		if (matchResultIndex == -1) {
			return;
		}
		// A lower depth draws on top, so -1 puts the window over the other GUI.
		GUI.depth = -1;
		GameManager gm = GameManager.Instance;
		bool won = matchResultIndex == 1;
		gui.DrawTexture (240, 100, 800, 600, gm.isQuickMatch ? (won ? IMAGE_TYPE.TEX_QM_WIN_BG : IMAGE_TYPE.TEX_QM_LOSE) : (won ? IMAGE_TYPE.TEX_TM_WIN_BG : IMAGE_TYPE.TEX_TM_LOSS_BG));
		string[] lines = { "SETS  " + gm.pSetScore + " - " + gm.aiSetScore, "HITS  " + gm.pTotalHits, "PASSES  " + gm.pTotalPass, "COINS  " + gm.totalGameCoins };
		for (int i = 0; i < lines.Length; i++) {
			gui.Label (340, 250 + 70 * i, 600, 60, lines [i], 36, FontStyle.Bold, Color.white, TextAnchor.MiddleCenter);
		}
		if (gui.Button (540, 580, 200, 70, IMAGE_TYPE.BTN_CONTINUE, IMAGE_TYPE.BTN_CONTINUE)) {
			matchResultIndex = -1;
			isPopUpEnable = false;
			BallController.Instance.SetToTimeScale (1);
			SoundManager.playReplaceSound (SoundManager.currentClip, SOUND_CLIP.MENU_BG);
			// MenuSelection sees 1 on its next draw and swaps the last screen for the menu.
			gm.currentWindowIndex = 1;
			Application.LoadLevel ("UI_VOLLEY_BALL");
			GameStates.SetCurrentStateTO (GAME_STATE.MENU_SELECTION);
		}
	}
}
