using System;
using System.IO;
using UnityEngine;
using Xunit;

// Taps: OK 640,640; quick match 640,245; tournament 640,365; settings 640,485; back 75,735; next/play 1165,735;
// entry 640,685; store 1190,70; menu links along y 725.
public class MenuTests
{
    static GameManager gm => GameManager.Instance;

    /// <summary>
    /// Swaps Console.Out for a StringWriter while a runs and returns all that a wrote.
    /// </summary>
    static string Printed(Action a)
    {
        TextWriter old = Console.Out;
        StringWriter w = new StringWriter();
        Console.SetOut(w);
        a();
        Console.SetOut(old);
        return w.ToString();
    }

    [Fact]
    public void StartUpWritesDefaultsThenReadsProgress()
    {
        string p = Game.Start();
        Assert.Equal(GAME_STATE.AVATAR_SELECTION, GameStates.currentState);
        Assert.True(Game.Shows("texture TEX_AVATAR_06"));
        Assert.Equal(1, PlayerPrefs.GetInt("levelUnlock"));
        // Written to the same file that the second Game.Start reads, so the menu's coin label
        // shows it.
        PlayerPrefs.SetInt("totalGameCoins", 777);
        Game.Start(p);
        Game.Taps(640, 640);
        Assert.True(Game.Shows("label \"777\""));
    }

    [Fact]
    public void AvatarSetsCourtAndTournamentTeamAreChosen()
    {
        Game.Start();
        // 800,320 steps to the next avatar, from 06 to 07.
        Game.Taps(800, 320);
        Assert.True(Game.Shows("TEX_AVATAR_07"));
        // After OK and quick match, 750,585 picks three sets, next moves on, and 640,350 picks
        // court 1.
        Game.Taps(640, 640, 640, 245, 750, 585, 1165, 735, 640, 350);
        Assert.Equal(1, gm.setIndex);
        Assert.Equal(1, gm.courtIndex);
        // Back twice to the menu, then tournament, where 800,320 steps the team to SPAIN.
        Game.Taps(75, 735, 75, 735, 640, 365, 800, 320);
        Assert.True(Game.Shows("\"SPAIN\""));
        Game.Taps(640, 640);
        Assert.Equal(GAME_STATE.TOUR_MATCH, GameStates.currentState);
    }

    [Fact]
    public void QuickMatchTeamsStepPastEachOtherAndWrap()
    {
        Game.Start();
        Game.Taps(640, 640, 640, 245);
        gm.playerIndex = 0;
        gm.oppIndex = 9;
        // The left arrow from 0 wraps to 9, which the opponent holds, so it lands on 8.
        Game.Taps(190, 300);
        Assert.Equal(8, gm.playerIndex);
        // The right arrow from 8 skips the opponent's 9 and wraps to 0.
        Game.Taps(510, 300);
        Assert.Equal(0, gm.playerIndex);
        // The opponent's arrow from 9 wraps to 0, which the player holds, so it lands on 1.
        Game.Taps(1090, 300);
        Assert.Equal(1, gm.oppIndex);
        Assert.True(Game.Shows("\"SPAIN\""));
    }

    [Fact]
    public void TournamentPoolsAreSeededWithoutThePlayersTeam()
    {
        Game.Start();
        Game.Taps(640, 640, 640, 365, 800, 320, 640, 640);
        for (int i = 0; i < 10; i++)
        {
            // Ten leagues of 9 teams, each joined by '#'.
            string[] pool = PlayerPrefs.GetString("league_" + i).Split('#');
            Assert.Equal(9, pool.Length);
            Assert.DoesNotContain("SPAIN", pool);
        }
    }

    [Fact]
    public void QuickMatchPlayCountsAndLoadsTheMatch()
    {
        Game.Start();
        Game.Taps(640, 640, 640, 245, 1165, 735, 1040, 350, 1165, 735);
        Assert.Equal(1, PlayerPrefs.GetInt("numOfQuickMatch"));
        // A maxPoint of 10 shows on the loading screen as 11.
        Assert.Equal(10, gm.maxPoint);
        Assert.True(Game.Shows("TEX_LOADING") && Game.Shows("SPRITE_FLAG") && Game.Shows("label \"11\""));
        Host.Wait(3);
        Assert.Equal("IN_GAME", Application.loadedLevelName);
        Assert.Equal(GAME_STATE.INGAME, GameStates.currentState);
    }

    [Fact]
    public void EntryChargesTheFeeAndPlayDrawsFromThePool()
    {
        Game.Start();
        Game.Taps(640, 640, 640, 365, 640, 640);
        Assert.True(Game.Shows("TEX_TOUR_LOCK") && Game.Shows("FEE 1500") && Game.Shows("PRIZE 15000"));
        Game.Taps(640, 685);
        // 2500 starting coins less the 1500 fee leave 1000.
        Assert.Equal(1000, gm.totalGameCoins);
        Assert.True(Game.Shows("BTN_CONTINUE"));
        Game.Taps(640, 685, 1165, 735);
        Host.Wait(3);
        Assert.Equal("IN_GAME", Application.loadedLevelName);
        // The drawn opponent must be one of the pool's teams.
        Assert.Contains(gm.TEAMS[gm.tourOppIndex], gm.TeamList);
    }

    [Fact]
    public void PaidEntryFeeIsNotChargedAgainAfterARestart()
    {
        string p = Game.Start();
        Game.Taps(640, 640, 640, 365, 640, 640, 640, 685);
        Game.Start(p);
        // After the restart the entry goes straight to the info screen, with coins still at 1000
        // and no fee taken again.
        Game.Taps(640, 640, 640, 365, 640, 685);
        Assert.Equal(GAME_STATE.TOUR_INFO, GameStates.currentState);
        Assert.Equal(1000, gm.totalGameCoins);
        // Back from the info screen goes to the tournament screen, not the menu.
        Game.Taps(75, 735);
        Assert.Equal(GAME_STATE.TOUR_MATCH, GameStates.currentState);
    }

    [Fact]
    public void ShortOfCoinsEntryOpensStoreThatReturnsHere()
    {
        Game.Start();
        Game.Taps(640, 640, 640, 365, 640, 640);
        // 100 is below the 1500 fee.
        gm.totalGameCoins = 100;
        Game.Taps(640, 685);
        Assert.Equal(GAME_STATE.STORE, GameStates.currentState);
        Assert.Equal(100, gm.totalGameCoins);
        // Back from this store returns to the tournament screen, where the menu's store returns to
        // the menu.
        Game.Taps(75, 735);
        Assert.Equal(GAME_STATE.TOUR_MATCH, GameStates.currentState);
    }

    [Fact]
    public void SwipeScrollsTheTournamentsWhileTheyAreShown()
    {
        Game.Start();
        Game.Taps(640, 640, 640, 365, 640, 640);
        // A 700-pixel drag to the left leaves the first tournament button drawn at an x starting
        // with -6.
        Host.Drag(1000, 300, 300, 300);
        Assert.True(Game.Shows("button TEX_TOUR_1 (-6"));
        Assert.True(SwipeControl.Instance.enabled);
        Game.Taps(75, 735);
        // Leaving the screen disables the swipe and resets its offset.
        Assert.False(SwipeControl.Instance.enabled);
        Assert.Equal(0, SwipeControl.Instance.smoothValue);
    }

    [Fact]
    public void SettingsToggleSoundAndMusic()
    {
        Game.Start();
        Game.Taps(640, 640, 640, 485);
        // 465,380 toggles music and 815,380 toggles sound, so the menu loop stops.
        Assert.Contains("[sound] stop MENU_BG", Printed(() => Game.Taps(465, 380, 815, 380)));
        Assert.True(Game.Shows("TEX_MUSIC_OFF") && Game.Shows("TEX_SOUND_OFF"));
        Assert.Contains("[sound] play MENU_BG", Printed(() => Game.Taps(465, 380)));
    }

    [Fact]
    public void MenuLinksReachTheirStandIns()
    {
        Game.Start();
        Game.Taps(640, 640);
        // Seven links along y 725, each printing one of the lines below.
        string o = Printed(() => Game.Taps(80, 725, 237, 725, 422, 725, 607, 725, 792, 725, 977, 725, 1162, 725));
        foreach (string s in new[] { "[ads sdk] share", "[ads sdk] more games", "[play games] signed in", "[play games] leaderboard", "[play games] achievements", "[open url] https://play.google.com/store/apps", "[billing] purchase remove_ads: not paid" })
            Assert.Contains(s, o);
    }

    [Fact]
    public void BackFromEachScreenWithMusicAndButtonSounds()
    {
        Assert.Contains("[sound] play MENU_BG (loop)", Printed(() => Game.Start()));
        Game.Taps(640, 640);
        // Quick match, settings and tournament each go back to the menu.
        foreach (float y in new float[] { 245, 485, 365 })
        {
            Game.Taps(640, y, 75, 735);
            Assert.Equal(GAME_STATE.MENU_SELECTION, GameStates.currentState);
        }
        Game.Taps(1190, 70);
        Assert.Equal(GAME_STATE.STORE, GameStates.currentState);
        Game.Taps(75, 735);
        Assert.Equal(GAME_STATE.MENU_SELECTION, GameStates.currentState);
        Assert.Contains("BUTTON_CLICK", Printed(() => Game.Taps(640, 485)));
        // With sound turned off, the back tap plays no click.
        Game.Taps(815, 380);
        Assert.DoesNotContain("BUTTON_CLICK", Printed(() => Game.Taps(75, 735)));
    }

    [Fact]
    public void TourTeamSurvivesRestartAndPauseDrawsSoundImages()
    {
        string p = Game.Start();
        // Two steps from the first team reach CHINA, index 2, which must still be chosen after the
        // restart.
        Game.Taps(640, 640, 640, 365, 800, 320, 800, 320, 640, 640);
        Game.Start(p);
        Game.Taps(640, 640, 640, 365, 640, 685, 640, 685);
        Assert.Equal(2, gm.tourPlayerIndex);
        Assert.True(Game.Shows("\"CHINA\""));
        Game.Taps(1165, 735);
        Host.Wait(3);
        Game.Taps(1230, 50);
        // The pause screen shows sound and music on, as no setting was changed.
        Assert.True(Game.Shows("TEX_SOUND_ON") && Game.Shows("TEX_MUSIC_ON"));
    }
}
