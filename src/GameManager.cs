/*
 * Keeps the volleyball game's global state alive across scene loads and decides what happens on
 * each menu press and game-state change. Start seeds first-run PlayerPrefs, loads saved progress
 * and registers one handler per GAME_STATE with GameStates. UI buttons call SetToActiveButton,
 * which plays a shrink animation and then runs RequestToLoadLevel to change screens, pick teams or
 * start a match. Starting a match fills the score fields and enters LOADING, where Loading draws a
 * progress bar and Update loads the scene once it reaches 100%. League progress is a '#'-joined
 * team roster saved per tournament slot, which shrinks as opponents are beaten until the cup is
 * paid out.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Persistent singleton holding match settings, scores, coin balance and league progress, shared by
/// the menu and in-game controllers through GameManager.current or GameManager.Instance.
/// </summary>
public class GameManager : MonoBehaviour
{
    /// <summary>
    /// Points-to-win per court, indexed by courtIndex in quick matches; Loading shows the value
    /// plus one, so courts 0, 1 and 2 display 3, 7 and 11.
    /// </summary>
    private int[] maxMatchPoint = new int[] { 2, 6, 10 };

    /// <summary>
    /// Set in Awake by the first instance to wake; it is a separate field from _instance behind the
    /// Instance property.
    /// </summary>
    public static GameManager current;
    [HideInInspector] public Transform myTransform;
    public Transform BGSoundTransform;

    /// <summary>
    /// TEAMS is the fixed ten-name list whose positions index the flag sprite; TeamList is the
    /// mutable league roster that shrinks as opponents are removed.
    /// </summary>
    [HideInInspector] public List<string> TEAMS = new List<string>();
    [HideInInspector] public List<string> SETS = new List<string>();
    [HideInInspector] public List<string> TeamList = new List<string>();
    [HideInInspector] public List<int> CourtReward = new List<int>();
    [HideInInspector] public List<int> EntryFee = new List<int>();
    [HideInInspector] public List<int> TourUnlockFee = new List<int>();
    [HideInInspector] public List<int> WinPrize = new List<int>();
    /// <summary>
    /// Only row 0 is filled, by fillAvatarPosition; the other rows keep their default (0,0).
    /// </summary>
    [HideInInspector] public Vector2[,] avatarPosition = new Vector2[4, 4];

    [HideInInspector] public bool isPlayerService;
    [HideInInspector] public bool isPlayerTrun;
    [HideInInspector] public bool isQuickMatch;
    [HideInInspector] public bool isGamePause;
    [HideInInspector] public bool isMusicPause;
    [HideInInspector] public bool isSoundPause;
    [HideInInspector] public bool isGameStart;
    [HideInInspector] public bool isVolleyBallGameStart;

    [HideInInspector] public int totalGameCoins;
    [HideInInspector] public int levelUnlock;
    [HideInInspector] public int achiveWins;
    [HideInInspector] public int achiveGamePlayed;
    [HideInInspector] public int achiveHits;
    [HideInInspector] public int achivePass;

    [HideInInspector] public int selectedIndex;
    int selectedCourt;
    [HideInInspector] public int maxPoint;
    int playWithSet;
    string selectedTeam = string.Empty;
    string leaguesTeams = string.Empty;
    /// <summary>
    /// These three arrays are reallocated by ResetScore with one slot per set in the current match.
    /// </summary>
    [HideInInspector] public int[] PLAYER_TEAM;
    [HideInInspector] public int[] AI_TEAM;
    [HideInInspector] public int[] SetComplete;
    [HideInInspector] public int avatarIndex;
    [HideInInspector] public int playerIndex;
    [HideInInspector] public int oppIndex;
    [HideInInspector] public int tourPlayerIndex;
    [HideInInspector] public int tourOppIndex;
    [HideInInspector] public int courtIndex;
    [HideInInspector] public int setCount;
    /// <summary>
    /// 1 once the entry fee for the selected tournament is paid; loaded per slot from "feeIndex_"
    /// keys by GetCurrentTeamListFromDB.
    /// </summary>
    [HideInInspector] public int feeIndex = 0;
    [HideInInspector] public int setIndex;
    [HideInInspector] public int aiScore;
    [HideInInspector] public int playerScore;
    [HideInInspector] public int pSetScore;
    [HideInInspector] public int pTotalHits;
    [HideInInspector] public int aiTotalHits;
    [HideInInspector] public int pTotalPass;
    [HideInInspector] public int aiTotalPass;
    [HideInInspector] public int aiSetScore;
    [HideInInspector] public int gameSetIndex;
    [HideInInspector] public int pathIndex = 0;
    /// <summary>
    /// Wins so far in the current tournament; 4 ends the tournament, and 10 is saved in PlayerPrefs
    /// to mark it finished.
    /// </summary>
    [HideInInspector] public int levelIndex = 0;
    /// <summary>
    /// Set to 1 when the pause menu returns to the UI scene; SetToNextScreen clears it back to -1.
    /// </summary>
    [HideInInspector] public int currentWindowIndex;
    /// <summary>
    /// Loading-bar state: progress eases toward endProgress in Update, and proStatus is that value
    /// as a whole percentage.
    /// </summary>
    float progress;
    float endProgress;
    int proStatus;

    [HideInInspector] public GameObject currentScreen;
    [HideInInspector] public GameObject nextScreen;

    string currentScene;

    int TeamSetected;
    string oppTourTeam;
    string[] CurrentTeams;
    int currentIndex;
    string loadLevelName;
    int maxIndex = 0;

    public delegate void CurrentState();
    static GameManager _instance = null;
    /// <summary>
    /// Lazily finds a GameManager in the scene on first use; it is not tied to the current field
    /// set in Awake.
    /// </summary>
    public static GameManager Instance { get { if (_instance == null) { _instance = FindObjectOfType(typeof(GameManager)) as GameManager; } return _instance; } set { _instance = value; } }

    /// <summary>
    /// Keeps a single instance across scenes: a later copy destroys its own GameObject, while the
    /// first one is marked DontDestroyOnLoad and stored in current.
    /// </summary>
    public void Awake()
    {
        if (current != null && current != this)
        {
            Destroy(gameObject);
        }
        else
        {
            DontDestroyOnLoad(gameObject);
            current = this;
        }
        // Ensures a GUIManager sits on the same GameObject, adding one if absent.
        myTransform = transform;
        if (myTransform.gameObject.GetComponent<GUIManager>() == null)
        {
            myTransform.gameObject.AddComponent<GUIManager>();
        }
        // Disables multi-touch and stops the screen from dimming during play.
        Input.multiTouchEnabled = false;
        Screen.sleepTimeout = SleepTimeout.NeverSleep;
    }

    /// <summary>
    /// The order here matters: game tables must exist before league data, and first-run defaults
    /// must be written before GetFromPlayerPrefs reads them, or a fresh install would load 0 coins
    /// instead of 2500.
    /// </summary>
    void Start()
    {
        if (PlayGSHandler.Instance)
        {
            PlayGSHandler.Instance.AuthenticatePlayer();
        }
        RegisterGameStates();
        SetToGameValues();
        SetToPlayerPrefs();
        GetFromPlayerPrefs();
        SetToLeagueData();
        // Handlers must be registered before this call so the avatar screen's handler is
        // available.
        GameStates.SetCurrentStateTO(GAME_STATE.AVATAR_SELECTION);
    }

    /// <summary>
    /// Writes default save values on the first run only: a missing "PlayerPref" key reads as 0, and
    /// it is set to -1 at the end so later launches skip this block.
    /// </summary>
    void SetToPlayerPrefs()
    {
        if (PlayerPrefs.GetInt("PlayerPref") == 0)
        {
            PlayerPrefs.SetInt("totalGameCoins", 2500);
            PlayerPrefs.SetInt("totalGameCoinsLDB", 2500);
            PlayerPrefs.SetInt("TutorialIndex", 0);
            PlayerPrefs.SetInt("levelUnlock", 1);
            PlayerPrefs.SetInt("selectTourTeam", -1);
            PlayerPrefs.SetInt("tourPlayerIndex", 0);
            PlayerPrefs.SetInt("purchasedCourt2", 0);
            PlayerPrefs.SetInt("purchasedCourt3", 0);
            PlayerPrefs.SetInt("numOfQuickMatch", 0);
            PlayerPrefs.SetInt("numOfTourMatch", 0);
            PlayerPrefs.SetInt("numOfQMatchWin", 0);
            PlayerPrefs.SetInt("numOfTMatchWin", 0);
            PlayerPrefs.SetInt("numOfQMatchLoss", 0);
            PlayerPrefs.SetInt("numOfTMatchLoss", 0);
            PlayerPrefs.SetInt("RateMe", 0);
            PlayerPrefs.SetInt("achiveWins", 0);
            PlayerPrefs.SetInt("achiveGamePlayed", 0);
            PlayerPrefs.SetInt("achiveHits", 0);
            PlayerPrefs.SetInt("achivePass", 0);
            PlayerPrefs.SetInt("PlayerPref", -1);
        }
    }

    /// <summary>
    /// Copies saved progress into the public fields; later changes are written back to PlayerPrefs
    /// key by key where they happen.
    /// </summary>
    void GetFromPlayerPrefs()
    {
        tourPlayerIndex = PlayerPrefs.GetInt("tourPlayerIndex");
        levelUnlock = PlayerPrefs.GetInt("levelUnlock");
        totalGameCoins = PlayerPrefs.GetInt("totalGameCoins");
        achiveWins = PlayerPrefs.GetInt("achiveWins");
        achiveGamePlayed = PlayerPrefs.GetInt("achiveGamePlayed");
        achiveHits = PlayerPrefs.GetInt("achiveHits");
        achivePass = PlayerPrefs.GetInt("achivePass");
    }

    /// <summary>
    /// Fills the lookup tables once per launch; Start calls it a single time, so the lists are not
    /// cleared first.
    /// </summary>
    void SetToGameValues()
    {
        playerIndex = 0;
        // Unity's integer Random.Range excludes the upper bound, so the opponent starts between 1
        // and 8 and never matches playerIndex 0.
        oppIndex = UnityEngine.Random.Range(1, 9);
        avatarIndex = 5;
        isVolleyBallGameStart = false;

        TEAMS.Add("INDIA");
        TEAMS.Add("SPAIN");
        TEAMS.Add("CHINA");
        TEAMS.Add("FRANCE");
        TEAMS.Add("SRI LANKA");
        TEAMS.Add("RUSSIA");
        TEAMS.Add("AMERICA");
        TEAMS.Add("AUSTRALIA");
        TEAMS.Add("BRAZIL");
        TEAMS.Add("SOUTH AFRICA");
        // Set counts offered as strings; LoadInGameQuickMatch and LoadInGameLeagues parse the
        // chosen entry into playWithSet.
        SETS.Add("1");
        SETS.Add("3");

        // EntryFee and WinPrize are indexed by tournament slot 0 to 9, the same index used in the
        // "league_", "feeIndex_" and "levelIndex_" keys.
        EntryFee.Add(1500);
        EntryFee.Add(2500);
        EntryFee.Add(3500);
        EntryFee.Add(5000);
        EntryFee.Add(7500);
        EntryFee.Add(10000);
        EntryFee.Add(15000);
        EntryFee.Add(20000);
        EntryFee.Add(25000);
        EntryFee.Add(30000);

        CourtReward.Add(1000);
        CourtReward.Add(3000);
        CourtReward.Add(5000);

        TourUnlockFee.Add(0);
        TourUnlockFee.Add(20000);
        TourUnlockFee.Add(50000);
        TourUnlockFee.Add(75000);
        TourUnlockFee.Add(125000);
        TourUnlockFee.Add(175000);
        TourUnlockFee.Add(225000);
        TourUnlockFee.Add(300000);
        TourUnlockFee.Add(350000);
        TourUnlockFee.Add(500000);

        WinPrize.Add(15000);
        WinPrize.Add(25000);
        WinPrize.Add(30000);
        WinPrize.Add(50000);
        WinPrize.Add(75000);
        WinPrize.Add(100000);
        WinPrize.Add(125000);
        WinPrize.Add(150000);
        WinPrize.Add(175000);
        WinPrize.Add(200000);
    }

    #region GAMESTATE UPDATE
    /// <summary>
    /// Binds each GAME_STATE to the method that runs while that state is current; LOADING, INGAME
    /// and PAUSEMENU draw their own GUI, and the rest forward to the matching screen's
    /// UpdateUIScene.
    /// </summary>
    public void RegisterGameStates()
    {
        GameStates.RegisterStates(GAME_STATE.AVATAR_SELECTION, AvatarSelectionScreen);
        GameStates.RegisterStates(GAME_STATE.MENU_SELECTION, MenuSectionScreen);
        GameStates.RegisterStates(GAME_STATE.QUICK_MATCH, QuickMatch);
        GameStates.RegisterStates(GAME_STATE.COURT_SELECTION, CourtSelectionScreen);
        GameStates.RegisterStates(GAME_STATE.LOADING, Loading);
        GameStates.RegisterStates(GAME_STATE.TOUR_TEAM, TourTeam);
        GameStates.RegisterStates(GAME_STATE.TOUR_MATCH, TourMatch);
        GameStates.RegisterStates(GAME_STATE.TOUR_INFO, TourInfo);
        GameStates.RegisterStates(GAME_STATE.STORE, Store);
        GameStates.RegisterStates(GAME_STATE.SETTINGS, Settings);
        GameStates.RegisterStates(GAME_STATE.INGAME, InGame);
        GameStates.RegisterStates(GAME_STATE.PAUSEMENU, PauseMenu);
    }

    /// <summary>
    /// Each forwarding handler below checks its screen's Instance first, so it does nothing while
    /// that screen does not exist.
    /// </summary>
    private void AvatarSelectionScreen()
    {
        if (AvatarSelection.Instance)
        {
            AvatarSelection.Instance.UpdateUIScene();
        }
    }

    void MenuSectionScreen()
    {
        if (MenuSelection.Instance)
        {
            MenuSelection.Instance.UpdateUIScene();
        }
    }

    private void QuickMatch()
    {
        if (QuickMatchSelection.Instance)
        {
            QuickMatchSelection.Instance.UpdateUIScene();
        }
    }

    void CourtSelectionScreen()
    {
        if (CourtSelection.Instance)
        {
            CourtSelection.Instance.UpdateUIScene();
        }
    }

    void TourMatch()
    {
        if (TourMatchSelection.Instance)
        {
            TourMatchSelection.Instance.UpdateUIScene();
        }
    }

    void TourTeam()
    {
        if (TourTeamSelection.Instance)
        {
            TourTeamSelection.Instance.UpdateUIScene();
        }
    }

    void TourInfo()
    {
        if (TourInfoSelection.Instance)
        {
            TourInfoSelection.Instance.UpdateUIScene();
        }
    }

    void Settings()
    {
        if (SettingSelection.Instance)
        {
            SettingSelection.Instance.UpdateUIScene();
        }
    }

    void Store()
    {
        if (StoreSelection.Instance)
        {
            StoreSelection.Instance.UpdateUIScene();
        }
    }
    #endregion

    /// <summary>
    /// On success this deducts the fee and saves the slot's fee flag but stays on the current
    /// screen; pressing again with feeIndex 1 moves to the next screen through case 12.
    /// </summary>
    void PayEntryFee(int sIndex)
    {
        // Check Player has enough coin to unlock Tournament
        if (totalGameCoins >= EntryFee[sIndex])
        {
            totalGameCoins -= EntryFee[sIndex];
            PlayerPrefs.SetInt("totalGameCoins", totalGameCoins);
            // Marks the slot as paid, so later visits skip the fee; GetCurrentTeamListFromDB reads
            // this flag back.
            feeIndex = 1;
            PlayerPrefs.SetInt("feeIndex_" + sIndex, feeIndex);
        }
        else
        {
            // Not enough coins: the tour screen is recorded as the store's previous screen, and
            // the store becomes the pending state before SetToNextScreen applies it, so these
            // three lines must stay in this order.
            Instance.GotoStoreScreen(UIController.Instance.TourMatchSelection);
            GameStates.setCurrentState = GAME_STATE.STORE;
            Instance.SetToNextScreen(UIController.Instance.TourMatchSelection, UIController.Instance.StoreSelection);
        }
    }

    /// <summary>
    /// Prepares a quick match and enters LOADING; courtIndex and setIndex must already be chosen by
    /// the selection screens, since maxPoint and the set count are read from them.
    /// </summary>
    public IEnumerator LoadInGameQuickMatch(string level)
    {
        Instance.achiveGamePlayed++;
        PlayerPrefs.SetInt("achiveGamePlayed", Instance.achiveGamePlayed);
        PlayerPrefs.SetInt("numOfQuickMatch", PlayerPrefs.GetInt("numOfQuickMatch") + 1);
        PlayerPrefs.SetInt("totalnumOfMatch", PlayerPrefs.GetInt("totalnumOfMatch") + 1);
        isQuickMatch = true;
        // Must run before ResetScore, which sizes the per-set arrays from playWithSet; "3" gives
        // 3-slot arrays.
        playWithSet = Convert.ToInt16(SETS[setIndex]);
        maxPoint = maxMatchPoint[courtIndex];
        ResetScore();
        SetCurrentSoundInGame(courtIndex);
        currentScene = level;
        GameStates.SetCurrentStateTO(GAME_STATE.LOADING);
        // A zero-second wait ends the coroutine after one yield; the actual scene switch is driven
        // by Update while the state is LOADING.
        yield return new WaitForSeconds(0);
    }

    /// <summary>
    /// Prepares a league match: picks the court and a random remaining opponent, then always plays
    /// 3 sets to 14 points, shown as 15 on the loading screen.
    /// </summary>
    public IEnumerator LoadInGameLeagues(string level)
    {
        Instance.achiveGamePlayed++;
        PlayerPrefs.SetInt("achiveGamePlayed", Instance.achiveGamePlayed);
        PlayerPrefs.SetInt("numOfTourMatch", PlayerPrefs.GetInt("numOfTourMatch") + 1);
        PlayerPrefs.SetInt("totalnumOfMatch", PlayerPrefs.GetInt("totalnumOfMatch") + 1);

        isQuickMatch = false;
        courtIndex = GetCurrentCourtIndex();
        SetCurrentSoundInGame(courtIndex);

        // Needs a non-empty TeamList, normally loaded by GetCurrentTeamListFromDB for the chosen
        // tournament slot.
        SetToLeagueMatches();
        setIndex = 1;
        playWithSet = Convert.ToInt16(SETS[setIndex]);
        maxPoint = 14;
        ResetScore();
        currentScene = level;
        GameStates.SetCurrentStateTO(GAME_STATE.LOADING);
        yield return new WaitForSeconds(0);
    }

    /// <summary>
    /// Swaps menu music for crowd ambience suited to the court; with isInGamePause set, courts 0
    /// and 1 start a crowd track directly, because the pause-menu music toggle has already stopped
    /// the menu track.
    /// </summary>
    void SetCurrentSoundInGame(int cIndex, bool isInGamePause = false)
    {
        switch (cIndex)
        {
            case 0:
            case 1:
                {
                    if (!isInGamePause)
                    {
                        // Random.Range(0, 100) > 50 is true for 51 to 99, so the first crowd clip
                        // is chosen 49% of the time.
                        SoundManager.playReplaceSound(SOUND_CLIP.MENU_BG, UnityEngine.Random.Range(0, 100) > 50 ? SOUND_CLIP.CROWD_BG_1 : SOUND_CLIP.CROWD_BG_2);
                    }
                    else
                    {
                        SoundManager.playMusicSound(UnityEngine.Random.Range(0, 100) > 50 ? SOUND_CLIP.CROWD_BG_1 : SOUND_CLIP.CROWD_BG_2, Instance.BGSoundTransform, 1f, false);
                    }
                    break;
                }
            // Court 2 always uses the third crowd clip and ignores isInGamePause.
            case 2:
                {
                    SoundManager.playReplaceSound(SOUND_CLIP.MENU_BG, SOUND_CLIP.CROWD_BG_3);
                    break;
                }
        }
    }

    /// <summary>
    /// Chooses the league court from store purchases: court 0 unless both extra courts are owned;
    /// then the first two wins of a tournament use court 0 or 1 at 50/50 and later matches use
    /// court 2.
    /// </summary>
    int GetCurrentCourtIndex()
    {
        if (PlayerPrefs.GetInt("purchasedCourt2") == 1)
        {
            if (PlayerPrefs.GetInt("purchasedCourt3") == 1)
            {
                if (levelIndex < 2)
                    return UnityEngine.Random.Range(0, 100) < 50 ? 0 : 1;
                else
                    return 2;
            }
        }
        return 0;
    }

    /// <summary>
    /// Both swipe methods toggle the tour screen's SwipeManager component and zero the shared
    /// SwipeControl values, so swiping restarts from rest.
    /// </summary>
    public void DisableSwipeControl()
    {
        if (myTransform.FindChild("TourMatchSelection/SwipeManager").GetComponent<SwipeControl>().enabled)
            myTransform.FindChild("TourMatchSelection/SwipeManager").GetComponent<SwipeControl>().enabled = false;

        SwipeControl.Instance.startValue = 0;
        SwipeControl.Instance.currentValue = 0;
        SwipeControl.Instance.smoothValue = 0;
    }

    public void EnableSwipeControl()
    {
        if (!myTransform.FindChild("TourMatchSelection/SwipeManager").GetComponent<SwipeControl>().enabled)
            myTransform.FindChild("TourMatchSelection/SwipeManager").GetComponent<SwipeControl>().enabled = true;
        SwipeControl.Instance.startValue = 0;
        SwipeControl.Instance.currentValue = 0;
        SwipeControl.Instance.smoothValue = 0;
    }

    /// <summary>
    /// Clears all per-match counters and rewinds the loading bar; callers must set playWithSet
    /// first, because the per-set arrays are allocated with that length.
    /// </summary>
    void ResetScore()
    {
        progress = 0;
        proStatus = 0;
        endProgress = 1.1f;
        playerScore = 0;
        aiScore = 0;
        setCount = 1;
        aiSetScore = 0;
        pSetScore = 0;
        // -1 means no set has been recorded yet.
        gameSetIndex = -1;
        aiTotalPass = 0;
        aiTotalHits = 0;
        pTotalHits = 0;
        pTotalPass = 0;
        isGameStart = true;
        isPlayerService = IsPlayerServer();
        PopUpManager.Instance.matchResultIndex = -1;
        PLAYER_TEAM = new int[playWithSet];
        AI_TEAM = new int[playWithSet];
        SetComplete = new int[playWithSet];
    }

    bool IsPlayerServer()
    {
        // The player always serves while TutorialIndex is still 0; otherwise the same 49% random
        // roll as the crowd-clip choice decides.
        if ((PlayerPrefs.GetInt("TutorialIndex") == 0) || UnityEngine.Random.Range(0, 100) > 50)
            return true;
        else
            return false;
    }

    /// <summary>
    /// Drives the loading bar only during LOADING. Each frame progress moves the fraction 0.8 ×
    /// deltaTime of the way to 1.1, so at 60 fps the first step from 0 is about 0.015.
    /// </summary>
    void Update()
    {
        if (GameStates.currentState != GAME_STATE.LOADING)
            return;

        // The target of 1.1 lies above 1, so the approach stays brisk as it crosses 99% and
        // proStatus, computed in Loading, gets past 99.
        progress = Mathf.Lerp(progress, endProgress, Time.deltaTime * 0.8f);
        // Once past 99, the level load is requested on every frame that the state remains LOADING.
        if (proStatus > 99)
        {
            ChangeScene();
        }
    }

    void ChangeScene()
    {
        Application.LoadLevel(currentScene);
    }

    /// <summary>
    /// LOADING handler: draws the loading screen, a fill bar clipped to 355 × progress pixels, both
    /// team flags and the match settings, then switches to INGAME once the target scene is loaded.
    /// </summary>
    void Loading()
    {
        gui.DrawTexture(0, 0, 1280, 800, IMAGE_TYPE.TEX_LOADING);
        gui.DrawTexture(870, 700, 379, 78, IMAGE_TYPE.TEX_LOAD_BG);
        gui.BeginGroup(881, 745, 355 * progress, 20, string.Empty);
        gui.DrawTexture(0, 0, 355, 20, IMAGE_TYPE.TEX_LOAD_FILL);
        GUI.EndGroup();
        // Convert.ToInt16 rounds, so progress 0.996 gives 100 and lets Update trigger the scene
        // change.
        proStatus = Convert.ToInt16(progress * 100);

        gui.Label(995, 690, 150, 50, proStatus.ToString("0") + "%", 25, FontStyle.Bold, Color.white, TextAnchor.MiddleCenter);
        gui.BeginGroup(685, 410, 89, 39, string.Empty);
        // The flag sprite is a vertical strip with 39-pixel rows, and the group clips one row;
        // index 3 shifts the strip up 117 pixels. Quick matches use the picked indices, league
        // matches the tour indices.
        gui.DrawTexture(0, -39 * (isQuickMatch ? playerIndex : tourPlayerIndex), 89, 390, IMAGE_TYPE.SPRITE_FLAG);
        gui.EndGroup();
        gui.BeginGroup(1055, 410, 89, 39, string.Empty);
        gui.DrawTexture(0, -39 * (isQuickMatch ? oppIndex : tourOppIndex), 89, 390, IMAGE_TYPE.SPRITE_FLAG);
        gui.EndGroup();
        gui.Label(709, 478, 150, 50, SETS[setIndex], 34, FontStyle.Bold, new Color(1, 0.78f, 0.06f), TextAnchor.MiddleCenter);
        // Shows maxPoint + 1, so a league match's 14 displays as 15.
        gui.Label(1150, 480, 150, 50, (maxPoint + 1).ToString(), 34, FontStyle.Bold, new Color(1, 0.78f, 0.06f), TextAnchor.UpperLeft);
        // Compares the loaded scene's name with the requested one; until they match, the state
        // stays LOADING.
        if (Application.loadedLevelName == currentScene)
            GameStates.SetCurrentStateTO(GAME_STATE.INGAME);
    }

    /// <summary>
    /// INGAME handler: updates gameplay and messages each call, and shows the pause button only
    /// when no pop-up is open and the tutorial-complete state is not active.
    /// </summary>
    void InGame()
    {
        if (InGameController.Instance)
        {
            InGameController.Instance.UpdateInGame();
        }

        if (MassageController.Instance)
        {
            MassageController.Instance.UpdateUIScene();
        }

        if (!PopUpManager.Instance.isPopUpEnable && (InGameController.Instance.currentState != INGAME_STATES.TUTORIAL_COMPLETE))
        {
            if (gui.Button(1200, 20, 60, 60, IMAGE_TYPE.BTN_PAUSE_NORMAL, IMAGE_TYPE.BTN_PAUSE_NORMAL))
                GameStates.SetCurrentStateTO(GAME_STATE.PAUSEMENU);
        }
    }

    /// <summary>
    /// PAUSEMENU handler: freezes the ball through SetToTimeScale(0) and draws the pause panel;
    /// every exit path restores time scale 1 before leaving.
    /// </summary>
    void PauseMenu()
    {
        isGamePause = true;
        BallController.Instance.SetToTimeScale(0);
        gui.DrawTexture(0, 0, 1280, 800, IMAGE_TYPE.TEX_FADE_BG);
        gui.DrawTexture(150, 137, 980, 560, IMAGE_TYPE.TEX_PAUSE_BG);
        if (gui.Button(524, 278, 197, 55, IMAGE_TYPE.BTN_RESUME_NORMAL, IMAGE_TYPE.BTN_RESUME_NORMAL))
        {
            BallController.Instance.SetToTimeScale(1);
            GameStates.SetCurrentStateTO(GAME_STATE.INGAME);
        }

        // Restart resets the score with the same set count and reloads the game scene, going
        // straight to INGAME without LOADING.
        if (gui.Button(524, 374, 213, 43, IMAGE_TYPE.BTN_RESTART_NORMAL, IMAGE_TYPE.BTN_RESTART_NORMAL))
        {
            BallController.Instance.SetToTimeScale(1);
            ResetScore();
            Application.LoadLevel("IN_GAME");
            GameStates.SetCurrentStateTO(GAME_STATE.INGAME);
        }

        gui.DrawTexture(524, 464, 175, 34, isSoundPause ? IMAGE_TYPE.TEX_SOUND_OFF : IMAGE_TYPE.TEX_SOUND_ON);
        if (gui.Button(524, 464, 175, 34, string.Empty, GUIStyle.none))
        {
            isSoundPause = !isSoundPause;
        }

        gui.DrawTexture(520, 541, 172, 48, isMusicPause ? IMAGE_TYPE.TEX_MUSIC_OFF : IMAGE_TYPE.TEX_MUSIC_ON);
        // Turning music off stops the menu clip on the background-sound transform; turning it back
        // on restarts the court's crowd track instead of menu music.
        if (gui.Button(520, 541, 172, 48, string.Empty, GUIStyle.none))
        {
            isMusicPause = !isMusicPause;
            if (Instance.isMusicPause)
            {
                SoundManager.stopSound(SOUND_CLIP.MENU_BG, BGSoundTransform);
            }
            else
            {
                SetCurrentSoundInGame(courtIndex, true);
            }
        }

        // Quitting to the menu counts as a loss in the saved stats only if the rally had started
        // (isVolleyBallGameStart).
        if (gui.Button(165, 633, 228, 33, IMAGE_TYPE.BTN_P_MENU_NORMAL, IMAGE_TYPE.BTN_P_MENU_NORMAL))
        {
            if (isVolleyBallGameStart)
            {
                if (isQuickMatch)
                {
                    PlayerPrefs.SetInt("numOfQMatchLoss", PlayerPrefs.GetInt("numOfQMatchLoss") + 1);
                }
                else
                {
                    PlayerPrefs.SetInt("numOfTMatchLoss", PlayerPrefs.GetInt("numOfTMatchLoss") + 1);
                }
            }
            // Time scale is restored before the UI scene loads, undoing the SetToTimeScale(0)
            // applied on entry.
            BallController.Instance.SetToTimeScale(1);
            SoundManager.playReplaceSound(SoundManager.currentClip, SOUND_CLIP.MENU_BG);
            ResetScore();
            // Tells the menu scene which window to show on return; SetToNextScreen resets it to -1
            // on the next screen change.
            Instance.currentWindowIndex = 1;
            Application.LoadLevel("UI_VOLLEY_BALL");
            GameStates.SetCurrentStateTO(GAME_STATE.MENU_SELECTION);
        }

        if (gui.Button(843, 632, 272, 42, IMAGE_TYPE.BTN_P_M_GAME_NORMAL, IMAGE_TYPE.BTN_P_M_GAME_NORMAL))
        {
            Debug.Log("BTN_P_M_GAME_NORMAL");
            GameConfigs2015.moreGames();
        }
    }

    /// <summary>
    /// Builds the default roster only while no league has been started ("IsLeagueMatchSet" still
    /// 0), then restores the saved team choice.
    /// </summary>
    void SetToLeagueData()
    {
        if (PlayerPrefs.GetInt("IsLeagueMatchSet") == 0)
        {
            SetToTeamListToPlayerPref();
        }
        // TeamSetected becomes 1 in case 1 of RequestToLoadLevel, when the player confirms a
        // tournament team.
        TeamSetected = PlayerPrefs.GetInt("TeamSetected");
        if (TeamSetected == 1)
        {
            tourPlayerIndex = PlayerPrefs.GetInt("tourPlayerIndex");
            selectedTeam = PlayerPrefs.GetString("selectedTeam");
        }
        fillAvatarPosition();
    }

    /// <summary>
    /// Appends the ten names in the same order as TEAMS, so an index picked in the team selector
    /// refers to the same country in both lists.
    /// </summary>
    void SetToTeamListToPlayerPref()
    {
        TeamList.Add("INDIA");
        TeamList.Add("SPAIN");
        TeamList.Add("CHINA");
        TeamList.Add("FRANCE");
        TeamList.Add("SRI LANKA");
        TeamList.Add("RUSSIA");
        TeamList.Add("AMERICA");
        TeamList.Add("AUSTRALIA");
        TeamList.Add("BRAZIL");
        TeamList.Add("SOUTH AFRICA");
    }

    /// <summary>
    /// Fills screen-fraction positions for row 0 only.
    /// </summary>
    void fillAvatarPosition()
    {
        avatarPosition[0, 0] = new Vector2(0.180f, 0.650f);
        avatarPosition[0, 1] = new Vector2(0.316f, 0.615f);
        avatarPosition[0, 2] = new Vector2(0.458f, 0.544f);
        avatarPosition[0, 3] = new Vector2(0.580f, 0.473f);
    }
    //Team selected for League Tournament 
    void SetToOurTeamForLeague(int lpIndex)
    {
        // Takes the player's country out of the roster, so the remaining nine are the league
        // opponents.
        selectedTeam = TeamList[lpIndex];
        PlayerPrefs.SetInt("leaguePlayerIndex", lpIndex);
        PlayerPrefs.SetString("selectedTeam", selectedTeam);
        TeamList.Remove(selectedTeam);
        PlayerPrefs.SetInt("IsLeagueMatchSet", -1);
        string s = string.Empty;
        foreach (string a in TeamList)
        {
            s = s + a + "#";
        }
        // Joins the roster with '#' and drops the final separator; picking INDIA gives
        // "SPAIN#CHINA#...#SOUTH AFRICA".
        leaguesTeams = s.TrimEnd('#');

        // Writes the same nine-team roster into all ten tournament slots, so each slot starts at
        // full strength.
        for (int j = 0; j < 10; j++)
        {
            PlayerPrefs.SetString("league_" + j, leaguesTeams);
        }
    }
    //Team Randomly selected for League opponent
    void SetToLeagueMatches()
    {
        // Picks a random opponent still in TeamList and records its TEAMS position in
        // tourOppIndex, which Loading uses for the opponent's flag.
        selectedTeam = PlayerPrefs.GetString("selectedTeam");
        // Random.Range(0, Count) returns 0 when the list is empty, and indexing an empty list
        // throws, so TeamList must hold at least one team here.
        int oppTourIndex = UnityEngine.Random.Range(0, TeamList.Count);
        oppTourTeam = TeamList[oppTourIndex];
        foreach (string a in TEAMS)
        {
            if (a == oppTourTeam)
            {
                tourOppIndex = TEAMS.IndexOf(oppTourTeam);
            }
        }
        Debug.Log(selectedTeam + " VS " + oppTourTeam);
    }

    /// <summary>
    /// Loads a tournament slot's saved roster, fee flag and win count; if the slot's roster key is
    /// absent, TeamList stays empty and feeIndex and levelIndex keep their previous values.
    /// </summary>
    public void GetCurrentTeamListFromDB(int sIndex)
    {
        TeamList.Clear();
        if (PlayerPrefs.HasKey("league_" + sIndex))
        {
            feeIndex = PlayerPrefs.GetInt("feeIndex_" + sIndex);
            levelIndex = PlayerPrefs.GetInt("levelIndex_" + sIndex);
            leaguesTeams = PlayerPrefs.GetString("league_" + sIndex);
            CurrentTeams = leaguesTeams.Split('#');
            foreach (string a in CurrentTeams)
            {
                TeamList.Add(a);
            }
        }

    }

    /// <summary>
    /// Removes the opponent just played from this slot's roster and counts a win. The fourth win
    /// pays WinPrize for the slot, unlocks one more level and rebuilds the league.
    /// </summary>
    public void RemovePreviousOppTeam(int sIndex)
    {
        // With fewer than two teams left, nothing is removed or counted.
        if(TeamList.Count <2)
            return;
        
        TeamList.Remove(oppTourTeam);
        string s = string.Empty;
        foreach (string a in TeamList)
        {
            s = s + a + "#";
        }
        leaguesTeams = s.TrimEnd('#');
        PlayerPrefs.SetString("league_" + sIndex, leaguesTeams);
        // Wins 1 to 3 are saved as-is. The fourth makes levelIndex 4 and takes the else branch.
        levelIndex++;
        if (levelIndex < 4)
        {
            PlayerPrefs.SetInt("levelIndex_" + sIndex, levelIndex);
        }
        else
        {
            // The saved value 10 marks the slot as won, so the prize is paid at most once per slot
            // until the roster is rebuilt.
            if (PlayerPrefs.GetInt("levelIndex_" + sIndex) != 10)
            {
                PlayerPrefs.SetInt("levelIndex_" + sIndex, 10);
                // Slot 0 pays 15000. The leaderboard total "totalGameCoinsLDB" only grows, even
                // when coins are spent.
                totalGameCoins += WinPrize[sIndex];
                PlayerPrefs.SetInt("totalGameCoinsLDB", PlayerPrefs.GetInt("totalGameCoinsLDB") + WinPrize[sIndex]);
                PlayerPrefs.SetInt("totalGameCoins", totalGameCoins);
                levelUnlock += 1;
                PlayerPrefs.SetInt("levelUnlock", levelUnlock);
                TeamList.Clear();
                // Rebuilds the roster from scratch with the player's tour team and rewrites the
                // roster key of every slot.
                resetTournament();
                Debug.Log("CUP WIN");
            }
        }
    }

    void resetTournament()
    {
        SetToTeamListToPlayerPref();
        SetToOurTeamForLeague(tourPlayerIndex);
    }

    /// <summary>
    /// Runs the delayed handler as a coroutine, so callers return immediately.
    /// </summary>
    public void RequestToShowAds(int adsIndex, float delay)
    {
        StartCoroutine(ieRequestToShowAds(adsIndex, delay));
    }

    /// <summary>
    /// After the delay, index 0 runs the level-fail page actions and 1 the level-complete page;
    /// both mark the rally as no longer running. Other indices do nothing.
    /// </summary>
    IEnumerator ieRequestToShowAds(int adsIndex, float delay)
    {
        yield return new WaitForSeconds(delay);
        switch (adsIndex)
        {
            case 0:
                Instance.isVolleyBallGameStart = false;
                //Manage Event Page Load Open
                if (gameConfigs.mee)
                {
                    gameConfigs.mee.runActions(gameConfigs.LEVELFAIL_page, -1);
                }
                break;
            case 1:
                Instance.isVolleyBallGameStart = false;
                //Manage Event Page Load Open
                if (gameConfigs.mee)
                {
                    gameConfigs.mee.runActions(gameConfigs.LEVELCOMPLETE_page, -1);
                }
                break;
        }
    }

    /// <summary>
    /// Fades the menu UI for every screen except the main menu; the three arguments are passed
    /// straight to MenuUI.
    /// </summary>
    void SetToAlphaValue(GameObject _nxtScreen)
    {
        if (_nxtScreen != UIController.Instance.MenuSelection)
        {
            MenuUI.Instance.SetToAlphaValue(0.8f, 0.1f, 2f);
        }
    }
    #region ON_OFF_CONTROL
    /// <summary>
    /// Hides the current screen, shows the next one and applies the state stored in
    /// GameStates.setCurrentState, so callers must set that state first.
    /// </summary>
    public void SetToNextScreen(GameObject _curtScreen, GameObject _nextScreen)
    {
        _curtScreen.SetActive(false);
        _nextScreen.SetActive(true);
        GameStates.SetCurrentStateTO(GameStates.setCurrentState);
        SetToAlphaValue(_nextScreen);
        if (currentWindowIndex != -1)
        {
            currentWindowIndex = -1;
        }
    }

    public void GotoStoreScreen(GameObject _prevScreen)
    {
        UIController.Instance.PreviousScreen = _prevScreen;
    }
    #endregion
    /// <summary>
    /// Entry point for UI buttons: stores which action to run, then shrinks the button to 0.01
    /// after 0.1 s and to 0 after 0.2 s. The action runs only when the second tween finishes.
    /// </summary>
    public void SetToActiveButton(GameObject gObject, string loadLevel, int cIndex)
    {
        SoundController.Instance.playSound(5);
        loadLevelName = loadLevel;
        currentIndex = cIndex;

        iTween.ScaleTo(gObject, iTween.Hash(
            "x", 0.01,
            "y", 0.01,
            "time", 0.1,
            "delay", 0.1,
            "easetype", iTween.EaseType.easeInOutQuad));

        // iTween calls the method named "RequestToLoadLevel" on this manager's GameObject when
        // this tween completes.
        iTween.ScaleTo(gObject, iTween.Hash(
            "x", 0,
            "y", 0,
            "time", 0.1,
            "delay", 0.2,
            "easetype", iTween.EaseType.linear,
            "onComplete", "RequestToLoadLevel",
            "onCompleteTarget", gameObject));

    }

    /// <summary>
    /// Runs the button action chosen by currentIndex after the press animation. Screen-change cases
    /// rely on currentScreen and nextScreen being set beforehand by the caller.
    /// </summary>
    void RequestToLoadLevel()
    {
        // Highest index for the wrapping selectors: ten entries, 0 to 9, matching the ten teams.
        maxIndex = 9;
        switch (currentIndex)
        {
            //Avatar_Selection
            case 0:
                SetToNextScreen(currentScreen, nextScreen);
                break;

            //Select_TeamButton_Tournament
            case 1:
                SetToNextScreen(currentScreen, nextScreen);
                PlayerPrefs.SetInt("selectTourTeam", tourPlayerIndex);
                PlayerPrefs.SetInt("tourPlayerIndex", tourPlayerIndex);
                // The assignment inside the call updates the field and the saved flag together.
                PlayerPrefs.SetInt("TeamSetected", TeamSetected = 1);
                // The league roster is built only the first time a tournament team is confirmed;
                // later confirmations keep the existing rosters.
                if (PlayerPrefs.GetInt("IsLeagueMatchSet") == 0)
                {
                    SetToOurTeamForLeague(tourPlayerIndex);
                }
                break;
            //Confirm_Selection_LeagueMatch
            case 2:
                StartCoroutine(LoadInGameLeagues("IN_GAME"));
                break;
            //Avatar_Left_Selection
            case 3:
                // Avatar and tour-team selectors wrap around: stepping left from 0 gives 9, and
                // stepping right from 9 gives 0.
                if (avatarIndex == 0)
                {
                    avatarIndex = maxIndex;
                }
                else
                {
                    avatarIndex--;
                }
                break;
            //Avatar_Right_Selection
            case 4:
                if (avatarIndex == maxIndex)
                {
                    avatarIndex = 0;
                }
                else
                {
                    avatarIndex++;
                }
                break;
            //SELECT_TEAM_LEFT
            case 5:
                // Steps left past the opponent's team. For example, with oppIndex 0, moving from 1
                // goes to 0, then to -1, and wraps to 9.
                playerIndex--;
                if (playerIndex == oppIndex)
                {
                    playerIndex--;
                }
                if (playerIndex < 0)
                {
                    int i = maxIndex;
                    // The loop runs only when the wrap target equals the other side's index; in
                    // that case it steps once, so wrapping lands on 8 instead of 9.
                    for (; i == oppIndex; i--)
                    {
                        if (i < maxIndex)
                            break;
                    }
                    playerIndex = i;
                }
                break;
            // SELECT_TEAM_RIGHT
            case 6:
                // Steps right past the opponent. Past 9 it wraps to 0, or to 1 if the opponent
                // holds 0.
                playerIndex++;
                if (playerIndex == oppIndex)
                {
                    playerIndex++;
                }
                if (playerIndex > maxIndex)
                {
                    int j = 0;
                    for (; j == oppIndex; j++)
                    {
                        if (j > maxIndex)
                            break;
                    }
                    playerIndex = j;
                }
                break;
            //SELECT_OPP_LEFT
            case 7:
                // Opponent selectors mirror the player selectors and skip over playerIndex the
                // same way.
                oppIndex--;
                if (oppIndex == playerIndex)
                {
                    oppIndex--;
                }
                if (oppIndex < 0)
                {
                    int i = maxIndex;
                    for (; i == playerIndex; i--)
                    {
                        if (i < 0)
                            break;
                    }
                    oppIndex = i;
                }
                break;
            //SELECT_OPP_RIGHT
            case 8:
                oppIndex++;
                if (oppIndex == playerIndex)
                {
                    oppIndex++;
                }
                if (oppIndex > maxIndex)
                {
                    int j = 0;
                    for (; j == playerIndex; j++)
                    {
                        if (j > maxIndex)
                            break;
                    }
                    oppIndex = j;
                }
                break;
            //SELECT_TEAM_TOURNAMENT_Left
            case 9:
                if (tourPlayerIndex == 0)
                {
                    tourPlayerIndex = maxIndex;
                }
                else
                {
                    tourPlayerIndex--;
                }
                break;
            //SELECT_TEAM_TOURNAMENT_Right
            case 10:
                if (tourPlayerIndex == maxIndex)
                {
                    tourPlayerIndex = 0;
                }
                else
                {
                    tourPlayerIndex++;
                }
                break;
            //CONFIRM_SELECTION_QUICK_MATCH
            case 11:
                StartCoroutine(LoadInGameQuickMatch("IN_GAME"));
                break;
            //FEE_ENTRY
            case 12:
                // Shows the fee prompt until this slot's fee is paid, then moves to the next
                // screen.
                if (feeIndex == 0)
                {
                    PayEntryFee(selectedIndex);
                }
                else
                {
                    SetToNextScreen(currentScreen, nextScreen);
                }
                break;
            //BTN_SHARE
            case 13:
                Debug.Log("Share");
                GameConfigs2015.share();
                break;
            // BTN_BACK
            case 14:
                break;
            // Cases 15 and 16 are the menu-side sound and music toggles. Unlike the pause menu,
            // turning music back on restarts the menu track.
            case 15:
                isSoundPause = !isSoundPause;
                break;
            case 16:
                isMusicPause = !isMusicPause;
                if (Instance.isMusicPause)
                {
                    SoundManager.stopSound(SOUND_CLIP.MENU_BG, BGSoundTransform);
                }
                else
                {
                    // Plays the menu track through the shared background-sound transform; passing
                    // true here, where the in-game crowd call passes false, is the only difference
                    // between the two calls.
                    SoundManager.playMusicSound(SOUND_CLIP.MENU_BG, Instance.BGSoundTransform, 1f, true);
                }
                break;
            //BTN_MORE_GAME
            case 17:
                GameConfigs2015.moreGames();
                break;
            //BTN_GOOGLE
            case 18:
                Debug.Log("BTN_GOOGLE");
                if (PlayGSHandler.Instance)
                {
                    PlayGSHandler.Instance.SignInOut();
                }
                break;
            //BTN_LEADERBOARD
            case 19:
                Debug.Log("BTN_LEADERBOARD");
                if (PlayGSHandler.Instance)
                {
                    PlayGSHandler.Instance.ShowLeaderBoard();
                }
                break;
            //BTN_ACHIVEMENT
            case 20:
                Debug.Log("BTN_ACHIVEMENT");
                if (PlayGSHandler.Instance)
                {
                    PlayGSHandler.Instance.ShowAchievements();
                }
                break;
            //BTN_RATE_US
            case 21:
                Debug.Log("BTN_RATE_US");
                Application.OpenURL("https://play.google.com/store/apps/details?id=com.timuzsolutions.stickmanvolleyball");
                break;
            //BTN_REMOVE_ADS
            case 22:
                Debug.Log("BTN_REMOVE_ADS");
                // Starts a purchase of the first SKU in MTSInApps.Instance.allSkus.
                GoogleIAB.purchaseProduct(MTSInApps.Instance.allSkus[0]);
                break;
            default:
                break;
        }
    }
}
