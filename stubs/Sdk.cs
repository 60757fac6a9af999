// Stand-ins for the outside SDKs the game calls: the ad and cross-promotion SDK (GameConfigs2015, gameConfigs),
// Play Games sign-in, leaderboard and achievements (PlayGSHandler), and billing (GoogleIAB, MTSInApps). None is
// served by a registry; each keeps only its state and prints what it was asked. Billing always answers unpaid.
using System;
using System.Collections.Generic;
using UnityEngine;

public static class GameConfigs2015
{
    public static void share() { Console.WriteLine("[ads sdk] share"); }
    public static void moreGames() { Console.WriteLine("[ads sdk] more games"); }
}

public class gameConfigs : UnityEngine.Object
{
    public const string LEVELFAIL_page = "LEVELFAIL_page";
    public const string LEVELCOMPLETE_page = "LEVELCOMPLETE_page";
    public static gameConfigs mee = new gameConfigs();

    public void runActions(string page, int n) { Console.WriteLine("[ads sdk] show " + page); }
}

public class PlayGSHandler : MonoBehaviour
{
    static PlayGSHandler _instance = null;
    public static PlayGSHandler Instance { get { if (_instance == null) { _instance = FindObjectOfType(typeof(PlayGSHandler)) as PlayGSHandler; } return _instance; } set { _instance = value; } }

    public string[] AchievementIDs = new string[12];
    public bool isSignedIn;
    public List<string> unlocked = new List<string>();

    void Awake()
    {
        for (int i = 0; i < AchievementIDs.Length; i++) AchievementIDs[i] = "achievement_" + (i + 1);
    }

    public void AuthenticatePlayer() { Console.WriteLine("[play games] authenticate: not signed in"); }

    public void SignInOut()
    {
        isSignedIn = !isSignedIn;
        Console.WriteLine("[play games] " + (isSignedIn ? "signed in" : "signed out"));
    }

    public void ShowLeaderBoard() { Console.WriteLine("[play games] leaderboard, total coins " + PlayerPrefs.GetInt("totalGameCoinsLDB")); }
    public void ShowAchievements() { Console.WriteLine("[play games] achievements unlocked: " + string.Join(", ", unlocked)); }

    public void UnlockAchievement(string id)
    {
        if (!unlocked.Contains(id)) unlocked.Add(id);
        Console.WriteLine("[play games] unlock " + id);
    }
}

public static class GoogleIAB
{
    public static void purchaseProduct(string sku) { Console.WriteLine("[billing] purchase " + sku + ": not paid"); }
}

public class MTSInApps
{
    public static MTSInApps Instance = new MTSInApps();
    public List<string> allSkus = new List<string> { "remove_ads", "coins_25000", "coins_100000" };
}
