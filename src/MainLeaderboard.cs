/*
 * Runs a one-pass sign-in and leaderboard sequence, one step per frame, with m_mainBranch holding
 * the current step. It signs in to Google Play Games if needed and waits for the authentication
 * callback. It then posts Global.m_hiScore and opens the leaderboard UI, hides the loading sprite,
 * shows the error sprite when still not signed in, and starts ButtonMain. m_bCallBack is written
 * by the Authenticate callback and polled by step 1; the last step only watches for exit keys.
 */
using UnityEngine;

public class MainLeaderboard : MonoBehaviour {

	public ButtonMain m_buttonMain;
	private int m_mainBranch;
	private bool m_bLogging;
	private bool m_bCallBack;
	public SpriteRenderer m_errorMsg;
	public SpriteRenderer m_loadingMsg;
	
	// Use this for initialization
	void Start () {
		// Activated before any Social call so that Social.localUser and the leaderboard UI use the
		// Play Games platform.
		GooglePlayGames.PlayGamesPlatform.Activate();
		
		m_mainBranch = 0;
		m_errorMsg.enabled = false;
		m_loadingMsg.enabled = true;
	}
	
	// Update is called once per frame
	void Update () {
		switch(m_mainBranch)
		{
			case 0:
				if( GPG_AlreadyLoggedIn() == false ) { 
					GPG_Login();
					m_bLogging = true;
				}
				else
				{ 
					m_bLogging = false;
				}
				m_mainBranch = 1;
				break;
			case 1:
				// Waits only when step 0 started a login, until the callback fires, whether
				// sign-in succeeded or failed.
				if(m_bLogging == true)
				{
					if( m_bCallBack )
					{
						m_mainBranch = 2;
					}
				}
				else
				{
					m_mainBranch = 2;
				}
				break;
			case 2:
				// When sign-in failed, nothing is posted or shown here; step 3 then enables the
				// error sprite.
				if( GPG_AlreadyLoggedIn() )
				{
					Global.ReadData();
					
					Global.GPG_PostScoreToLeaderboard(Global.m_hiScore);

					GPG_ShowLeaderboard();
				}
				m_mainBranch = 3;
				break;
			case 3:
				if( GPG_AlreadyLoggedIn() == false ) { m_errorMsg.enabled = true; }
				m_loadingMsg.enabled = false;
				
				m_buttonMain.StartWork(); 
				
				m_mainBranch = 4;
				break;
			case 4:
				QuitCheck();
				break;
				
		}
	}
	
	// GPG.AlreadyLoggedIn
	private bool GPG_AlreadyLoggedIn()
	{
		return Social.localUser.authenticated;
	}
	
	// GPG.Login
	private void GPG_Login()
	{
		// Cleared before Authenticate so step 1 cannot act on a true left from an earlier login.
		m_bCallBack = false;
		
		Social.localUser.Authenticate((bool success) => {
			
			if(success == true) { Debug.Log("Authenticate=" + success); } else { Debug.Log("Authenticate=" + success); };
			m_bCallBack = true;
		});
	}
	
	// GPG.ShowLeaderboard
	private void GPG_ShowLeaderboard()
	{
		Social.ShowLeaderboardUI();
	}
	
	// GPG.Logout
	private void GPG_Logout()
	{
		GooglePlayGames.PlayGamesPlatform.Instance.SignOut();
	}
	
	private void QuitCheck()
	{
		// Only Android and iPhone players return to the Title scene on Menu, Escape or Home.
		if( Application.platform == RuntimePlatform.Android || Application.platform == RuntimePlatform.IPhonePlayer ) 
		{
			if( Input.GetKeyDown(KeyCode.Menu) || Input.GetKeyDown(KeyCode.Escape) || Input.GetKeyDown(KeyCode.Home) )
			{
				Application.LoadLevel("Title");
			}
		}
	}

	private void OnApplicationPause(bool pauseStatus) 
	{
		if( Application.platform == RuntimePlatform.Android ) 
		{ 
        }
    }
}
