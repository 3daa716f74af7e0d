/*
 * Drives the title screen's five animated buttons. Start finds each child object by name, gives it
 * a CodeAnimation, picks the idle code from the current music or sound flag, and starts the music.
 * Presses arrive through OnButtonPressed and run a small state machine in Update. Branch 1 plays
 * the pressed animation and the confirm sound. Branch 2 waits 0.3 s, then loads a scene, shows the
 * coming-soon panel or toggles a flag, and returns to branch 0. All five animations advance on
 * every frame, whatever the branch.
 */
using UnityEngine;

public class TitleMenu : MonoBehaviour {
	public	Sprite[]			m_game1Sprites;
	public	Sprite[]			m_game2Sprites;
	public	Sprite[]			m_musicSprites;
	public	Sprite[] 			m_soundSprites;
	public	Sprite[] 			m_leaderboardSprites;
	GameObject		m_goGame1;
	GameObject		m_goGame2;
	GameObject		m_goMusic;
	GameObject		m_goSound;
	GameObject		m_goLeaderboard;
	public SoundEffects m_soundEffects;
	public Music m_music;
	CodeAnimation	m_caGame1 = new CodeAnimation();
	CodeAnimation	m_caGame2 = new CodeAnimation();
	CodeAnimation	m_caMusic = new CodeAnimation();
	CodeAnimation	m_caSound = new CodeAnimation();
	CodeAnimation	m_caLeaderboard = new CodeAnimation();
	int				m_buttonNo;
	int				m_buttonBranch;
	float			m_delay;			//ゲームスタートに飛ぶまでちょっと待つ
	public ComingSoon m_comingSoon;
	
	// Use this for initialization
	void Start () {
		//もぐ←
		m_goGame1 = transform.Find("Game1").gameObject;
		if( m_goGame1 != null ){
			SpriteRenderer	sr = m_goGame1.GetComponent<SpriteRenderer>();
			m_caGame1.Init( m_goGame1.transform,sr,m_game1Sprites,ROLECTRLCODE.m_menuItemGame1Codes,2.0f,2.0f,1.0f,1.0f,1.0f,1.0f);
			m_caGame1.SyncPosition();
			m_caGame1.Start(0);
		}
		//しゅり→
		m_goGame2 = transform.Find("Game2").gameObject;
		if( m_goGame2 != null ){
			SpriteRenderer	sr = m_goGame2.GetComponent<SpriteRenderer>();
			m_caGame2.Init( m_goGame2.transform,sr,m_game2Sprites,ROLECTRLCODE.m_menuItemGame2Codes,2.0f,2.0f,1.0f,1.0f,1.0f,1.0f);
			m_caGame2.SyncPosition();
			m_caGame2.Start(0);
		}
		//音楽
		m_goMusic = transform.Find("Music").gameObject;
		if( m_goMusic != null ){
			SpriteRenderer	sr = m_goMusic.GetComponent<SpriteRenderer>();
			m_caMusic.Init( m_goMusic.transform,sr,m_musicSprites,ROLECTRLCODE.m_menuItemMusicCodes,2.0f,2.0f,1.0f,1.0f,1.0f,1.0f);
			m_caMusic.SyncPosition();
			// Codes 0 and 2 are the idle looks for on and off, and Update uses 1 and 3 as the
			// matching pressed looks. This keeps the icon in line with the current flag.
			if( Global.m_bMusicOn ){
				m_caMusic.Start(0);
			}else{
				m_caMusic.Start(2);
			}
		}
		//効果音
		m_goSound = transform.Find("Sound").gameObject;
		if( m_goSound != null ){
			SpriteRenderer	sr = m_goSound.GetComponent<SpriteRenderer>();
			m_caSound.Init( m_goSound.transform,sr,m_soundSprites,ROLECTRLCODE.m_menuItemSoundCodes,2.0f,2.0f,1.0f,1.0f,1.0f,1.0f);
			m_caSound.SyncPosition();
			if( Global.m_bSoundOn ){
				m_caSound.Start(0);
			}else{
				m_caSound.Start(2);
			}
		}
		//ランキング
		m_goLeaderboard = transform.Find("Leaderboard").gameObject;
		if( m_goLeaderboard != null ){
			SpriteRenderer	sr = m_goLeaderboard.GetComponent<SpriteRenderer>();
			m_caLeaderboard.Init( m_goLeaderboard.transform,sr,m_leaderboardSprites,ROLECTRLCODE.m_menuItemLeaderboardCodes,1.3f,1.3f,1.0f,1.0f,1.0f,1.0f);
			m_caLeaderboard.SyncPosition();
			m_caLeaderboard.Start(0);
		}
		Global.GetAdsCount();
		m_music.Play();
	}
	// Update is called once per frame
	void Update () {
		switch( m_buttonBranch ){
		case 0:
			break;
		case 1:
			switch( m_buttonNo ){
			case 0:
				break;
			case 1:
				m_caGame1.Start(1);
				break;
			case 2:
				m_caGame2.Start(1);
				break;
			case 3:
				if( Global.m_bMusicOn ){
					m_caMusic.Start(1);
				}else{
					m_caMusic.Start(3);
				}
				break;
			case 4:
				if( Global.m_bSoundOn ){
					m_caSound.Start(1);
				}else{
					m_caSound.Start(3);
				}
				break;
			case 5:
				m_caLeaderboard.Start(1);
				break;
			}
			// The wait lets the pressed animation and the confirm sound run before the action,
			// such as a scene load, takes over.
			m_delay = 0.3f;
			m_soundEffects.Play_ButtonConfirmed();
			m_buttonBranch = 2;
			break;
		case 2:
			m_delay -= Time.deltaTime;
			if( m_delay <= 0 ){
				switch( m_buttonNo ){
				case 0:
					break;
				case 1:
					Global.m_gameMode = GAMEDEFINE.MODE1;
					Application.LoadLevel("Game");
					break;
				case 2:				//しゅり
					// Game2 loads no scene: its icon goes back to idle code 0 and the coming-soon
					// panel appears instead.
					m_caGame2.Start(0);
					m_comingSoon.StartShowUp();
					break;
				case 3:				//音楽
					// The flag flips only after the wait, so the pressed look was chosen from the
					// old value. For example, with music on, code 1 plays, then the flag turns
					// false, code 2 shows and the music stops.
					Global.m_bMusicOn = !Global.m_bMusicOn;
					if( Global.m_bMusicOn ){
						m_caMusic.Start(0);
						m_music.Play();
					}else{
						m_caMusic.Start(2);
						m_music.Stop();
					}
					break;
				case 4:				//効果音
					// SoundEffects.Play reads this flag, so this button's confirm sound followed
					// the old value: turning sound on was silent, while turning it off still made
					// the click.
					Global.m_bSoundOn = !Global.m_bSoundOn;
					if( Global.m_bSoundOn ){
						m_caSound.Start(0);
					}else{
						m_caSound.Start(2);
					}
					break;
				case 5:				//ランキング
					Application.LoadLevel("Leaderboard");
					break;
				}
				// Clearing m_buttonNo here is what lets OnButtonPressed accept the next press.
				m_buttonBranch = 0;
				m_buttonNo = 0;
			}
			break;
		case 3:
			break;
		}

		m_caGame1.UpdateSprite();
		m_caGame2.UpdateSprite();
		m_caMusic.UpdateSprite();
		m_caSound.UpdateSprite();
		m_caLeaderboard.UpdateSprite();
	}
	void OnButtonPressed(int buttonNo){
		Debug.Log( "TitleMenu-ButtonPressed=" + buttonNo );
		// Presses are ignored while one is in progress. A press numbered 0 on its own still runs
		// branches 1 and 2, but only plays the confirm sound.
		if( m_buttonNo == 0 ){
			m_buttonNo = buttonNo;
			m_buttonBranch = 1;
		}
	}
}
