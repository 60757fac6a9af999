/*
 * Runs one match as a state machine over INGAME_STATES: service, rally, tutorial pause, point
 * shown, set summary and decision. SetToServiceState places everyone; the serve comes after 2 s
 * for an AI server or on a tap for the player. BallController calls SetToPoint when the ball
 * lands, and AfterPoint then updates points, sets and saved counts. UpdateInGame draws the score
 * board and the controls of the current state each GUI pass. TrunIndex, ShotIndex and
 * IsPressPassIndex are shared with BallController: the ball sets them per leg and the buttons read
 * them.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class InGameController : MonoBehaviour
{
	public INGAME_STATES currentState;
	public bool isVolleyBallServe;
	public GameObject targetPlayer;
	/// <summary>
	/// 1 only while the ball is heading to the player; that is the only time HIT and PASS show.
	/// </summary>
	public int TrunIndex;
	public int IsPressPassIndex;
	/// <summary>
	/// -1 until the player touches the incoming ball; Touch sets 1 for late timing and 0 otherwise.
	/// </summary>
	public int ShotIndex = -1;
	public PlayerController player;
	public PlayerController[] teamMates;
	public PlayerController[] opponents;
	public PlayerController server;
	public Vector3 playerServePoint = new Vector3 (0, 0, -9);
	public Vector3 aiServePoint = new Vector3 (0, 0, 9);
	List<PlayerController> all;
	float serveTimer;
	bool tutorialHit;

	static InGameController _instance = null;
	public static InGameController Instance { get { if (_instance == null) { _instance = FindObjectOfType (typeof(InGameController)) as InGameController; } return _instance; } set { _instance = value; } }

	void Awake ()
	{
		targetPlayer = new GameObject ("TargetPlayer");
		// Built once from arrays that must be set before this runs: opponents, then team mates,
		// then the player.
		all = new List<PlayerController> (opponents);
		all.AddRange (teamMates);
		all.Add (player);
	}

	void Update ()
	{
		// The decrement sits inside the condition, so the timer only runs while an AI serves; a
		// player serve waits for the tap in UpdateInGame.
		if (currentState == INGAME_STATES.SERVICE_STATE && server != player && (serveTimer -= Time.deltaTime) < 0) {
			Serve ();
		}
	}

	public void SetToServiceState ()
	{
		BallController ball = BallController.Instance;
		// SetToPoint sets isPlayerService to the point's winner, so the winner serves next; the AI
		// side always serves with its first opponent.
		server = GameManager.Instance.isPlayerService ? player : opponents [0];
		currentState = INGAME_STATES.SERVICE_STATE;
		isVolleyBallServe = false;
		ball.isBallService = false;
		ball.isBallGrounded = false;
		ball.BallIndex = -1;
		ball.GetComponent<Renderer> ().enabled = false;
		TrunIndex = 0;
		ShotIndex = -1;
		IsPressPassIndex = 0;
		serveTimer = 2f;
		foreach (PlayerController p in all) {
			// Non-servers return to their ServiceCompletePosition; the server goes to its side's
			// serve point.
			p.transform.position = p != server ? p.ServiceCompletePosition : p == player ? playerServePoint : aiServePoint;
			p.dummyBall.GetComponent<Renderer> ().enabled = p == server;
			p.setCurrentStateTo (p == server ? PLAYER_STATES.SERVICE_IDLE : PLAYER_STATES.WARM_UP, false);
		}
	}

	void Serve ()
	{
		BallController.Instance.isBallService = true;
		GameManager.Instance.isVolleyBallGameStart = true;
		isVolleyBallServe = true;
		currentState = INGAME_STATES.IN_GAME;
	}

	public bool IsTutorialComplete ()
	{
		return PlayerPrefs.GetInt ("TutorialIndex") != 0;
	}

	public float SetToHitSpeed ()
	{
		return Random.Range (12f, 16f);
	}

	void Touch (bool isHit)
	{
		BallController ball = BallController.Instance;
		// ShotIndex is 1 when progress is in (0.55, 1], else 0: progress 0.7 gives 1, 0.4 or 1.2
		// gives 0.
		ShotIndex = ball.progress > 0.55f && ball.progress <= 1f ? 1 : 0;
		bool upper = ball.transform.position.y > 3.5f;
		player.setCurrentStateTo (isHit ? (upper ? PLAYER_STATES.UPPER_HITS : PLAYER_STATES.LOWER_HITS) : (upper ? PLAYER_STATES.UPPER_PASS : PLAYER_STATES.LOWER_PASS), false);
		// Set only for a well-timed hit while the tutorial is unfinished; UpdateInGame acts on it
		// once TrunIndex leaves 1.
		tutorialHit = isHit && ShotIndex == 1 && !IsTutorialComplete ();
	}

	public void SetToPoint (bool isPlayerPoint)
	{
		GameManager gm = GameManager.Instance;
		currentState = INGAME_STATES.SHOW_GROUND_STATE;
		TrunIndex = 0;
		isVolleyBallServe = false;
		gm.isPlayerService = isPlayerPoint;
		if (isPlayerPoint) {
			gm.playerScore++;
			player.setCurrentStateTo (PLAYER_STATES.CELEBRATION, false);
		} else {
			gm.aiScore++;
		}
		// Random.Range over ints gives 0 to 10, eleven message indices.
		MassageController.Instance.SetToMessage (Random.Range (0, 11));
		StartCoroutine (AfterPoint ());
	}

	IEnumerator AfterPoint ()
	{
		yield return new WaitForSeconds (2.5f);
		GameManager gm = GameManager.Instance;
		// The set goes on while both scores are at most maxPoint: with maxPoint 15, 16-12 ends it.
		if (gm.playerScore <= gm.maxPoint && gm.aiScore <= gm.maxPoint) {
			SetToServiceState ();
			yield break;
		}
		bool won = gm.playerScore > gm.aiScore;
		// Incremented before use, so the finished set is stored at the new index.
		int i = ++gm.gameSetIndex;
		gm.PLAYER_TEAM [i] = gm.playerScore;
		gm.AI_TEAM [i] = gm.aiScore;
		gm.SetComplete [i] = won ? 1 : 2;
		if (won) {
			gm.pSetScore++;
		} else {
			gm.aiSetScore++;
		}
		// The match ends when either side's set count passes half: length 3 gives half 1, so two
		// sets win; length 5 needs three.
		int half = gm.SetComplete.Length / 2;
		PopUpManager.Instance.isPopUpEnable = true;
		if (gm.pSetScore <= half && gm.aiSetScore <= half) {
			currentState = INGAME_STATES.SHOW_SET;
			yield break;
		}
		won = gm.pSetScore > half;
		currentState = INGAME_STATES.DECISION_STATE;
		PopUpManager.Instance.matchResultIndex = won ? 1 : 0;
		gm.RequestToShowAds (won ? 1 : 0, 1f);
		// A quick match win counts under "numOfQMatchWin", a tournament loss under
		// "numOfTMatchLoss".
		string key = (gm.isQuickMatch ? "numOfQMatch" : "numOfTMatch") + (won ? "Win" : "Loss");
		PlayerPrefs.SetInt (key, PlayerPrefs.GetInt (key) + 1);
		// A loss stops here; a win also bumps achiveWins and then pays the court reward or
		// advances the tournament.
		if (!won) {
			yield break;
		}
		PlayerPrefs.SetInt ("achiveWins", ++gm.achiveWins);
		if (gm.isQuickMatch) {
			gm.totalGameCoins += gm.CourtReward [gm.courtIndex];
			PlayerPrefs.SetInt ("totalGameCoins", gm.totalGameCoins);
		} else {
			gm.RemovePreviousOppTeam (gm.selectedIndex);
		}
	}

	public void UpdateInGame ()
	{
		GameManager gm = GameManager.Instance;
		BallController ball = BallController.Instance;
		gui.DrawTexture (390, 10, 500, 110, IMAGE_TYPE.TEX_SCORE_BOARD_BG);
		gui.Label (400, 15, 230, 30, gm.TEAMS [gm.isQuickMatch ? gm.playerIndex : gm.tourPlayerIndex], 22, FontStyle.Bold, Color.white, TextAnchor.MiddleLeft);
		gui.Label (650, 15, 230, 30, gm.TEAMS [gm.isQuickMatch ? gm.oppIndex : gm.tourOppIndex], 22, FontStyle.Bold, Color.white, TextAnchor.MiddleRight);
		gui.Label (400, 50, 100, 60, gm.playerScore.ToString (), 44, FontStyle.Bold, Color.white, TextAnchor.MiddleCenter);
		gui.Label (780, 50, 100, 60, gm.aiScore.ToString (), 44, FontStyle.Bold, Color.white, TextAnchor.MiddleCenter);
		gui.Label (540, 55, 200, 50, "SETS " + gm.pSetScore + " - " + gm.aiSetScore, 26, FontStyle.Bold, Color.white, TextAnchor.MiddleCenter);
		// The serve icon sits beside the serving side's score: x 505 for the player, 745 for the
		// AI.
		gui.DrawTexture (gm.isPlayerService ? 505 : 745, 65, 30, 30, IMAGE_TYPE.TEX_SER_BALL);
		switch (currentState) {
		case INGAME_STATES.SERVICE_STATE:
			if (server == player && !ball.isBallService) {
				gui.Label (390, 300, 500, 60, "TAP TO SERVE", 40, FontStyle.Bold, Color.white, TextAnchor.MiddleCenter);
				// An invisible button over everything below the score board, so any tap there
				// serves.
				if (gui.Button (0, 130, 1280, 670, string.Empty, GUIStyle.none)) {
					Serve ();
				}
			}
			break;
		case INGAME_STATES.IN_GAME:
			if (TrunIndex == 1) {
				if (!IsTutorialComplete ()) {
					gui.DrawTexture (390, 600, 500, 80, IMAGE_TYPE.TEX_TUTORIAL_HINT);
				}
				gui.DrawTexture (390, 700, 500, 40, IMAGE_TYPE.TEX_ACC_BAR_BG);
				// The marker slides over 480 px; Clamp01 keeps it at the bar's end after progress
				// passes 1, and progress 0.5 puts it at x 630.
				gui.DrawTexture (390 + 480 * Mathf.Clamp01 (ball.progress), 690, 20, 60, IMAGE_TYPE.TEX_ACCRACY_POINT);
				// Touch sets ShotIndex to 0 or 1, so the buttons vanish after one press per
				// incoming ball.
				if (ShotIndex == -1) {
					if (gui.Button (1040, 560, 200, 200, "HIT", GUIStyle.none)) {
						Touch (true);
					}
					if (IsPressPassIndex == 0 && gui.Button (40, 560, 200, 200, "PASS", GUIStyle.none)) {
						Touch (false);
					}
				}
			} else if (tutorialHit) {
				tutorialHit = false;
				currentState = INGAME_STATES.TUTORIAL_COMPLETE;
				ball.SetToTimeScale (0);
			}
			break;
		case INGAME_STATES.TUTORIAL_COMPLETE:
			gui.DrawTexture (340, 150, 600, 450, IMAGE_TYPE.TEX_TUTORIAL_COMPLETE);
			if (gui.Button (565, 500, 150, 70, IMAGE_TYPE.BTN_OK, IMAGE_TYPE.BTN_OK)) {
				// Saving TutorialIndex 1 makes IsTutorialComplete true, so the hint and this pause
				// don't come back.
				PlayerPrefs.SetInt ("TutorialIndex", 1);
				ball.SetToTimeScale (1);
				currentState = INGAME_STATES.IN_GAME;
			}
			break;
		case INGAME_STATES.SHOW_SET:
			gui.DrawTexture (290, 150, 700, 500, IMAGE_TYPE.TEX_SET_WINDOW_BG);
			gui.Label (290, 180, 700, 60, "SET " + (gm.gameSetIndex + 1), 40, FontStyle.Bold, Color.white, TextAnchor.MiddleCenter);
			// One row per finished set, indices 0 to gameSetIndex.
			for (int i = 0; i <= gm.gameSetIndex; i++) {
				gui.Label (290, 260 + 60 * i, 700, 50, gm.PLAYER_TEAM [i] + " - " + gm.AI_TEAM [i], 34, FontStyle.Bold, Color.white, TextAnchor.MiddleCenter);
			}
			if (gui.Button (540, 540, 200, 70, IMAGE_TYPE.BTN_CONTINUE, IMAGE_TYPE.BTN_CONTINUE)) {
				gm.playerScore = 0;
				gm.aiScore = 0;
				gm.setCount++;
				PopUpManager.Instance.isPopUpEnable = false;
				SetToServiceState ();
			}
			break;
		}
	}
}
