using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;
using System;

public class AchivementHandler : MonoBehaviour
{

	/// <summary>
	/// 1.Wins 2.GamePlayed 3.Hits 4.Pass
	/// </summary>
	[SerializeField][Header("1.Wins 2.GamePlayed 3.Hits 4.Pass")]
	private int[] achivementTask;
	[SerializeField]
	private int[] achivementReward;

	[HideInInspector]
	public List<string> ACHIVE_ID = new List<string> ();

	private string[] currentAchiveID;
	string allAchiveIDs = string.Empty;

	static AchivementHandler _instance = null;

	public static AchivementHandler Instance {
		get {
			if (_instance == null) {
				_instance = FindObjectOfType (typeof(AchivementHandler)) as AchivementHandler;
			}
			return _instance;
		}

		set {
			_instance = value;
		}
	}

	void SetToInitialValue ()
	{
		
		if (!PlayerPrefs.HasKey ("ACHIVE_ID")) {
			SetInitialValueToPlayerPref ();
		} else {
			GetCurrentValueFromDB ();
		}
	}

	void SetInitialValueToPlayerPref ()
	{
		for (int i = 0; i < 12; i++) {
			ACHIVE_ID.Add ("0");
		}
		string _achive_id = string.Empty;
		foreach (string id in ACHIVE_ID) {
			_achive_id += id + '#';
		}
		allAchiveIDs = _achive_id.TrimEnd ('#');
		PlayerPrefs.SetString ("ACHIVE_ID", allAchiveIDs);
	}

	private void GetCurrentValueFromDB ()
	{
		ACHIVE_ID.Clear (); 
		if (PlayerPrefs.HasKey ("ACHIVE_ID")) {
			allAchiveIDs = PlayerPrefs.GetString ("ACHIVE_ID");
			currentAchiveID = allAchiveIDs.Split ('#');
			foreach (string ids in currentAchiveID) {
				ACHIVE_ID.Add (ids);
			}
		}
	}

	void SetCurrentValueToDB (int pIndex, int _reward, string _currentPlayerPref)
	{
		ACHIVE_ID [pIndex] = "1";
		if (PlayGSHandler.Instance) {
			PlayGSHandler.Instance.UnlockAchievement (PlayGSHandler.Instance.AchievementIDs [pIndex]);
		}
		RequestToAddReward (_reward, _currentPlayerPref);
		string _achive_id = string.Empty;
		foreach (string id in ACHIVE_ID) {
			_achive_id += id + '#';
		}
		allAchiveIDs = _achive_id.TrimEnd ('#');
		PlayerPrefs.SetString ("ACHIVE_ID", allAchiveIDs);
	}

	void RequestToAddReward (int reward, string _currentPlayerPref)
	{
		GameManager.Instance.totalGameCoins = GameManager.Instance.totalGameCoins + reward;
		PlayerPrefs.SetInt ("totalGameCoinsLDB", PlayerPrefs.GetInt ("totalGameCoinsLDB") + reward);
		PlayerPrefs.SetInt ("totalGameCoins", GameManager.Instance.totalGameCoins);
		PlayerPrefs.SetInt (_currentPlayerPref, 0);
	}

	void Start ()
	{
		SetToInitialValue ();
	}

	void Update ()
	{
		if ((ACHIVE_ID[0].Equals ("0")) && (GameManager.Instance.achiveWins >= achivementTask [0])) {
			GameManager.Instance.achiveWins = 0;
			SetCurrentValueToDB (0, achivementReward [0], "achiveWins");
		}
		if ((ACHIVE_ID[1].Equals ("0")) && (GameManager.Instance.achiveGamePlayed >= achivementTask [1])) {
			GameManager.Instance.achiveGamePlayed = 0;
			SetCurrentValueToDB (1, achivementReward [1], "achiveGamePlayed");
		}
		if ((ACHIVE_ID[2].Equals ("0")) && (GameManager.Instance.achiveHits >= achivementTask [2])) {
			GameManager.Instance.achiveHits = 0;
			SetCurrentValueToDB (2, achivementReward [2], "achiveHits");
		}
		if ((ACHIVE_ID[3].Equals ("0")) && (GameManager.Instance.achivePass >= achivementTask [3])) {
			GameManager.Instance.achivePass = 0;
			SetCurrentValueToDB (3, achivementReward [3], "achivePass");
		}
		if ((ACHIVE_ID[4].Equals ("0")) && (GameManager.Instance.achiveWins >= achivementTask [4])) {
			GameManager.Instance.achiveWins = 0;
			SetCurrentValueToDB (4, achivementReward [4], "achiveWins");
		}
		if ((ACHIVE_ID[5].Equals ("0")) && (GameManager.Instance.achiveGamePlayed >= achivementTask [5])) {
			GameManager.Instance.achiveGamePlayed = 0;
			SetCurrentValueToDB (5, achivementReward [5], "achiveGamePlayed");
		}
		if ((ACHIVE_ID[6].Equals ("0")) && (GameManager.Instance.achiveHits >= achivementTask [6])) {
			GameManager.Instance.achiveHits = 0;
			SetCurrentValueToDB (6, achivementReward [6], "achiveHits");
		}
		if ((ACHIVE_ID[7].Equals ("0")) && (GameManager.Instance.achivePass >= achivementTask [7])) {
			GameManager.Instance.achivePass = 0;
			SetCurrentValueToDB (7, achivementReward [7], "achivePass");
		}
		if ((ACHIVE_ID[8].Equals ("0")) && (GameManager.Instance.achiveWins >= achivementTask [8])) {
			GameManager.Instance.achiveWins = 0;
			SetCurrentValueToDB (8, achivementReward [8], "achiveWins");
		}
		if ((ACHIVE_ID[9].Equals ("0")) && (GameManager.Instance.achiveGamePlayed >= achivementTask [9])) {
			GameManager.Instance.achiveGamePlayed = 0;
			SetCurrentValueToDB (9, achivementReward [9], "achiveGamePlayed");
		}
		if ((ACHIVE_ID[10].Equals ("0")) && (GameManager.Instance.achiveHits >= achivementTask [10])) {
			GameManager.Instance.achiveHits = 0;
			SetCurrentValueToDB (10, achivementReward [10], "achiveHits");
		}
		if ((ACHIVE_ID[11].Equals ("0")) && (GameManager.Instance.achivePass >= achivementTask [11])) {
			GameManager.Instance.achivePass = 0;
			SetCurrentValueToDB (11, achivementReward [11], "achivePass");
		}
			
	}
}
