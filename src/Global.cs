/*
 * Keeps game-wide state in static fields that other classes read and write directly: mode, level,
 * pause, halt and game-over flags, audio toggles and the high score. Helpers persist the high
 * score through PlayerPrefs, find the screen's top-right corner in world space, pick an ad
 * counter, save a screenshot and post a score to the social leaderboard.
 */
using UnityEngine;
using UnityEngine.SocialPlatforms;

public static class Global
{
	public static int m_maxLive = 3;
	
	public static int m_gameMode = 0; // 0:normalMode, 1:challengeMode
	public static int m_gameLevel = 0; // 0:playTeach, 1:level1, 2:level2, 3:level3, 4:level4, 5:level5, 6:levelAbove5
	public static int m_experience = 0;
	public static int m_adsCount = 0;
	
	public static bool m_bPause = false;
	public static bool m_bHalt = false;
	public static bool m_bGameOver = false;
	
	public static int m_hiScore = 0;
	
	public static bool m_bMusicOn = true;
	public static bool m_bSoundOn = true;
	
	public static bool m_bTipOk = false;

	public static string m_playerPrefsKey = "jalnoro studio, daikon & mole - en";

	public static void ReadData()
	{
		// The stored high score is used only when the saved "Key" matches m_playerPrefsKey, which
		// SaveData writes alongside it; otherwise the score starts at 0.
		if (PlayerPrefs.GetString("Key") == m_playerPrefsKey)
		{
			m_hiScore = PlayerPrefs.GetInt ("HiScore");
		}
		else
		{
			m_hiScore = 0;
		}
	}

	public static void SaveData()
	{
		PlayerPrefs.SetString("Key", m_playerPrefsKey);
		
		PlayerPrefs.SetInt("HiScore", m_hiScore);
	}

	public static Vector3 GetScreenWorldRange()
	{
		Vector3 point = new Vector3(Screen.width, Screen.height, 0);
		return Camera.main.ScreenToWorldPoint(point);
	}
	
	public static void GetAdsCount()
	{
		if (m_adsCount == 0)
		{
			// A new count is picked only while the counter is 0; integer Random.Range excludes its
			// upper bound, so the result is 4, 5 or 6.
			m_adsCount = Random.Range(4, 7);
		}
	}
	
	public static void ScreenshotOnPC()
	{
		string str = "ScreenshotOnPC" + System.DateTime.Now.Ticks.ToString() + ".png";
		
		Application.CaptureScreenshot("F:/3D Study/MyUnity/ScreenshotOnPC/DaikonAndMole/" + str);
	}

	public static void GPG_PostScoreToLeaderboard(int score)
	{
		if (Social.localUser.authenticated == false)
		{
			return;
		}

		string idLeaderboard = GooglePlayCCN.leaderboard_the_best;

		Social.ReportScore(score, idLeaderboard, (bool success) => { Debug.Log("ReportScore="+success);});
	}
}
