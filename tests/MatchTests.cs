using System;
using System.Linq;
using UnityEngine;
using Xunit;
using Object = UnityEngine.Object;

public class MatchTests
{
	/// <summary>
	/// Both are read anew at each use, so after a restart they give the new instances, which
	/// PauseMenu needs to compare old and new controllers.
	/// </summary>
	static GameManager G { get { return GameManager.Instance; } }
	static InGameController IG { get { return InGameController.Instance; } }
	static int Pref (string key) { return PlayerPrefs.GetInt (key); }

	// Fresh start, then menu taps into a quick match on court 1: one set to 3, or three.
	static void Quick (bool threeSets = false)
	{
		Game.Start ();
		Game.Taps (640, 640, 640, 245);
		// MenuTests shows that 750,585 sets setIndex to 1, the three-set option.
		if (threeSets)
			Game.Taps (750, 585);
		Game.Taps (1160, 730, 1160, 730);
		Host.Wait (3);
	}

	// Into tournament 1 from a fresh start (first team) or from the menu.
	static void Tour (bool start)
	{
		if (start) {
			Game.Start ();
			Game.Taps (640, 640, 640, 365, 640, 640);
		} else
			Game.Taps (640, 365);
		Game.Taps (190, 300, 640, 685, 640, 685, 1160, 730);
		Host.Wait (3);
	}

	/// <summary>
	/// -1 means no result popup has been chosen yet.
	/// </summary>
	static bool Ended () { return PopUpManager.Instance.matchResultIndex != -1; }

	// The accuracy pointer's x while the hit button shows, else 0.
	static int Pointer ()
	{
		// Takes the text between the first '(' and the next ',' or '.', so a line "ACCRACY_POINT
		// (712.5, 600)" gives 712.
		string p = Host.Look ().FirstOrDefault (l => l.Contains ("ACCRACY_POINT"));
		return p == null || !Game.Shows ("\"HIT\"") ? 0 : int.Parse (p.Split ('(', ',', '.') [1]);
	}

	// One-frame touches until done (then a frame more): serve, window buttons, in time (pass first) or never.
	static void Play (Func<bool> done, bool touch = true, bool pass = false)
	{
		while (!done ()) {
			// 640 answers a prompt. A touch goes only once the pointer passes 660: 140 presses
			// pass when asked, 1140 hits. Otherwise 0, which means no press this frame.
			int x = Game.Shows ("TAP TO SERVE") || Game.Shows ("BTN_OK") || Game.Shows ("SET_WINDOW") ? 640 : touch && Pointer () > 660 ? (pass && Game.Shows ("PASS") ? 140 : 1140) : 0;
			// The press lasts just the one frame before the release on the next lines.
			Input.Pointer (x, x == 640 ? 560 : 660, x > 0, true);
			Host.Frames (1);
			Input.Pointer (x, 0, false);
		}
		Host.Frames (1);
	}

	[Fact]
	public void ServeByTapWhileOthersWarmUp ()
	{
		Quick ();
		Assert.Equal (PLAYER_STATES.SERVICE_IDLE, IG.player.currentState);
		Assert.Equal (PLAYER_STATES.WARM_UP, IG.opponents [1].currentState);
		// A tap above the buttons serves; half a second later the player must stand at the
		// service-complete spot and some opponent must be near the target player.
		Host.Tap (640, 400);
		Host.Wait (0.5f);
		Assert.True (G.isVolleyBallGameStart && BallController.Instance.GetComponent<Renderer> ().enabled && !IG.player.dummyBall.GetComponent<Renderer> ().enabled
			&& Vector3.Distance (IG.player.transform.position, IG.player.ServiceCompletePosition) <= 0.5f);
		Assert.Contains (IG.opponents, o => Vector3.Distance (o.transform.position, IG.targetPlayer.transform.position) <= 0.5f);
		Assert.DoesNotContain (IG.opponents, o => o.currentState == PLAYER_STATES.WARM_UP);
	}

	[Fact]
	public void PassComesBackForAHit ()
	{
		Quick ();
		Play (() => G.pTotalHits > 0, true, true);
		Assert.True (G.pTotalPass == 1 && Pref ("achivePass") == 1 && Pref ("achiveHits") == 1);
	}

	[Fact]
	public void EarlyTouchMissesAndTheBallDrops ()
	{
		Quick ();
		Play (() => Game.Shows ("\"HIT\""), false);
		// Tapped at once, before the pointer passes 660, so no shot is chosen and the AI scores a
		// second later.
		Host.Tap (1140, 660);
		Assert.Equal (0, IG.ShotIndex);
		Host.Wait (1);
		Assert.True (G.aiScore == 1 && G.pTotalHits == 0);
	}

	[Fact]
	public void PointShowsAndScorerServesNext ()
	{
		Quick ();
		// The player wins one point with timed hits, then loses the next by never touching, so the
		// AI serves the following rally.
		Play (() => G.playerScore == 1);
		Assert.Equal (PLAYER_STATES.CELEBRATION, IG.player.currentState);
		Assert.True (Object.FindObjectOfType (typeof(ParticleSystem)) is ParticleSystem { isPlaying: true });
		Assert.True (Game.Shows ("TEX_MESSAGE_") && Game.Shows ("label \"1\" (400"));
		Host.Wait (3);
		Play (() => G.aiScore == 1, false);
		Host.Wait (3);
		Assert.True (Game.Shows ("TEX_SER_BALL (745") && !Game.Shows ("TAP TO SERVE"));
		Host.Wait (3);
		Assert.True (Game.Shows ("\"HIT\""));
	}

	[Fact]
	public void MatchEndsAtTwoSetsOfThree ()
	{
		Quick (true);
		Play (() => Game.Shows ("SET_WINDOW"));
		Assert.True (Game.Shows ("label \"3 - 0\"") && PopUpManager.Instance.isPopUpEnable);
		Play (Ended);
		// Two sets won and the third left unplayed ends a best-of-three.
		Assert.Equal (new[] { 1, 1, 0 }, G.SetComplete);
		Assert.True (Game.Shows ("TEX_QM_WIN_BG"));
	}

	[Fact]
	public void QuickWinPaysCourtThenMenu ()
	{
		Quick ();
		Play (Ended);
		Host.Wait (2);
		// 3500 is the starting 2500 plus 1000 for the win.
		Assert.True (!G.isVolleyBallGameStart && Pref ("totalGameCoins") == 3500 && Pref ("numOfQMatchWin") == 1 && Pref ("achiveWins") == 1);
		Host.Tap (640, 615);
		Assert.True (Game.Shows ("label \"3500\"") && Game.Shows ("QUICK MATCH") && Pref ("numOfQMatchLoss") == 0);
	}

	[Fact]
	public void LossIsCountedWithoutReward ()
	{
		Quick ();
		Play (Ended, false);
		// Coins stay at the starting 2500.
		Assert.True (Game.Shows ("TEX_QM_LOSE") && Pref ("numOfQMatchLoss") == 1 && Pref ("totalGameCoins") == 2500);
	}

	[Fact]
	public void TournamentWinRemovesTheBeatenTeam ()
	{
		Tour (true);
		Play (Ended);
		Assert.Equal (new[] { 15, 15, 0 }, G.PLAYER_TEAM);
		Assert.True (Game.Shows ("TEX_TM_WIN_BG") && Pref ("numOfTMatchWin") == 1);
		// MenuTests seeds each league with 9 teams, so 8 means the beaten team was removed.
		Assert.Equal (8, PlayerPrefs.GetString ("league_0").Split ('#').Length);
	}

	[Fact]
	public void FourthWinPaysPrizeOnce ()
	{
		for (int i = 0; i < 2; i++) {
			Tour (i == 0);
			// Only the first pass sets levelIndex 3; maxPoint 0 is reset each pass because each
			// match loads anew.
			if (i == 0)
				G.levelIndex = 3;
			G.maxPoint = 0;
			Play (Ended);
			// 16000 is 2500 start, less the 1500 fee, plus the 15000 prize, so the second win
			// leaving it at 16000 shows no second payout.
			Assert.True (Pref ("totalGameCoins") == 16000 && Pref ("levelUnlock") == 2);
			Host.Tap (640, 615);
		}
		Assert.Equal (8, PlayerPrefs.GetString ("league_0").Split ('#').Length);
	}

	[Fact]
	public void TutorialEndsAtFirstHitInTime ()
	{
		Quick ();
		Play (() => IG.currentState == INGAME_STATES.TUTORIAL_COMPLETE);
		Assert.True (Game.Shows ("TEX_TUTORIAL_COMPLETE") && !Game.Shows ("BTN_PAUSE"));
		Host.Tap (640, 535);
		Assert.Equal (1, Pref ("TutorialIndex"));
		// A new seed replays the next rally from a known state.
		UnityEngine.Random.InitState (2);
		Play (() => Time.timeScale == 0.5f || Ended ());
		Assert.Equal (0.5f, Time.timeScale);
	}

	[Fact]
	public void PauseMenu ()
	{
		Quick ();
		Play (() => G.playerScore + G.aiScore == 1);
		Game.Taps (1230, 50);
		Assert.Equal (0, Time.timeScale);
		// Opens the pause sound controls, turning sound off; music stays on and the crowd clip is
		// the one current.
		Game.Taps (600, 480, 600, 565, 600, 565);
		Assert.True (G.isSoundPause && !G.isMusicPause);
		Assert.StartsWith ("CROWD", SoundManager.currentClip.ToString ());
		Game.Taps (620, 305);
		Assert.Equal (1, Time.timeScale);
		InGameController old = IG;
		// Pause then restart loads a new controller with the score back at 0-0.
		Game.Taps (1230, 50, 630, 395);
		Assert.NotSame (old, IG);
		Assert.Equal (0, G.playerScore + G.aiScore);
		// Quitting from pause counts as a quick-match loss.
		Game.Taps (1230, 50, 280, 650);
		Assert.True (Pref ("numOfQMatchLoss") == 1 && Game.Shows ("QUICK MATCH"));
	}

	[Fact]
	public void AchievementUnlocksOnce ()
	{
		Quick ();
		// One hit short of the threshold; the hit resets the counter, marks the third achievement
		// and adds 500 coins.
		G.achiveHits = 99;
		Play (() => G.pTotalHits > 0);
		Assert.Equal (0, Pref ("achiveHits"));
		Assert.StartsWith ("0#0#1#0", PlayerPrefs.GetString ("ACHIVE_ID"));
		Assert.Contains ("achievement_3", PlayGSHandler.Instance.unlocked);
		Assert.Equal (3000, Pref ("totalGameCoinsLDB"));
		// Past the threshold a second time, coins must not grow again.
		G.achiveHits = 101;
		Host.Frames (1);
		Assert.Equal (3000, G.totalGameCoins);
	}

	[Fact]
	public void UmpireFollowsBallExceptUnderPopup ()
	{
		Quick ();
		Transform u = IG.transform.parent.FindChild ("Umpire");
		Vector3 f = u.forward;
		Host.Tap (640, 400);
		Assert.NotEqual (f, u.forward);
		Play (Ended, false);
		f = u.forward;
		// With the result popup shown, moving the ball must not turn the umpire.
		BallController.Instance.transform.position = new Vector3 (0, 5, 0);
		Host.Frames (1);
		Assert.Equal (f, u.forward);
	}
}
