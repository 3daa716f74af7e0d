/*
 * Runs one round of a touch game on a grid of holes: each frame it scans the holes, advances each
 * occupied hole through a numbered state machine for swipes, taps and attacks, refills empty holes
 * from level data, and starts snakes. Update drives an outer state machine (intro, play, game-over
 * menu, pause menu). The inner handlers (bonus, pull hurt, explosion, bite, scratch) each keep
 * their own flag and branch counter and are called in a fixed order each frame. Lives, score and
 * level live partly here and partly in the static Global class, which other components also read.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

public class MainGame : MonoBehaviour{

	public int m_gameMode=0;


	public GameObject m_prefabHole;
	public GameObject m_prefabRole;
	public GameObject m_prefabSnake;
	public GameObject m_prefabPlusScore;
	public GameObject m_prefabMinusScore;
	/// <summary>
	/// Hole objects are created once in MakeHoles; a hole's index in this list equals its m_holeNo
	/// and is also its index in m_bEmptyHoles.
	/// </summary>
	List<GameObject> m_holeList =new List<GameObject>();
	List<GameObject> m_roleTraceList=new List<GameObject>();
	List<GameObject> m_snakeList=new List<GameObject>();

	/// <summary>
	/// Rebuilt by Play on every frame, so it shows which holes were empty at the start of the
	/// current frame; the refill methods clear an entry as soon as they fill that hole.
	/// </summary>
	bool[] m_bEmptyHoles=new bool[GAMEDEFINE.MAXHOLES];
	/// <summary>
	/// m_mainBranch selects the phase in Update (0 intro, 1 play, 2 game-over menu, 3 pause menu);
	/// m_subBranch is a step inside a phase and is only used by phase 0.
	/// </summary>
	int m_mainBranch;
	int m_subBranch;
	bool m_bPlay;
	int m_emptyHoleCount;
	/// <summary>
	/// Shared cursor: Play points it at each hole in turn, and the Event methods, StartExplode and
	/// CheckHoleState all act on whatever hole it points to at that moment.
	/// </summary>
	Hole m_currentHole;
	int m_levelDataIndexTraining;
	/// <summary>
	/// Read position in the current level-data array. It starts at a random index in Start and
	/// wraps to 0 at the end of whichever array is in use.
	/// </summary>
	int m_levelDataIndex;
	int m_availableHoleNum;
	int m_live;
	public Lives m_lives;
	int m_score;
	/// <summary>
	/// Points still waiting to be moved into m_score; UpdateScore moves one point per frame so the
	/// display counts up.
	/// </summary>
	int m_scoreTemp;
	public Numbers m_scoreNumbers;
	public Numbers m_hiScoreNumbers;
	public Player m_player;

	public Numbers m_bonusTimeNumbers;
	public Numbers m_bonusPullNumbers;
	public Numbers m_bonusHealNumbers;
	bool m_bBonus;
	int m_bonusGameLevelTemp;
	/// <summary>
	/// Number of experience gains left before the next bonus round; it is set to 100 to 149 by
	/// GetBonusGameCount.
	/// </summary>
	int m_bonusGameCount;
	int m_bonusTimeCount;
	float m_bonusTimeDelay;
	int m_bonusPullCount;
	int m_bonusPullCountTemp;
	int m_bonusHealCount;
	int m_bonusBranch;
	/// <summary>
	/// Makes sure the camera zoom and halt run only for the first golden daikon that appears in a
	/// bonus round.
	/// </summary>
	bool m_bBonusZoomed;
	GameObject m_bonusRole;
	float m_bonusDelay;

	/// <summary>
	/// Set by the pull, explode and bite handlers while one of them runs; Play and CheckSnakes
	/// ignore touches while it is true.
	/// </summary>
	bool m_bHurt;
	bool m_bPullHurt;
	int m_pullHurtBranch;
	float m_pullHurtDelay;
	bool m_bExplode;
	int m_explodeBranch;
	Hole m_explodeHole;
	bool m_bBiteHurt;
	int m_biteHurtBranch;
	GameObject m_biteHurtRole;
	bool m_bScratchHurt;
	bool m_bMoleScratching;
	bool m_bMoreEasy;
	public Butterfly m_butterfly;
	public TriangleEffect m_triangleEffect;
	public Scratch m_scratch;
	public Plus10 m_plus10;
	public ItemGlove m_itemGlove;

	CheckInput m_checkInput;
	CameraRemote m_cameraRemote;
	public SoundEffects m_soundEffects;
	public Music m_music;
	public Pause m_pause;
	public MenuPause m_menuPause;
	public MenuGameOver m_menuGameOver;
	public Training m_training;
	public ReadyGo m_readyGo;
	Screenshot m_screenshot;


	/// <summary>
	/// Components are looked up before MakeHoles and MakeSnakes because Reset, which runs on the
	/// first Update, uses all of them.
	/// </summary>
	void Start(){
		m_checkInput=GetComponent<CheckInput>();
		m_cameraRemote=GetComponent<CameraRemote>();
		m_screenshot=GetComponent<Screenshot>();
		MakeHoles();
		MakeSnakes();
		m_levelDataIndex=UnityEngine.Random.Range(0,LEVELDATA.m_beginners.Length);
		Global.ReadData();

		// Entering phase 0 with sub-step 0 makes the first Update call Reset and start the
		// ready-go intro.
		ChangeBranch(0);

		m_music.Play();
	}
	
	/// <summary>
	/// The phase switch runs first. After it, nothing else runs while paused, and only Bonus runs
	/// while halted.
	/// </summary>
	void Update(){

		switch(m_mainBranch){

		case 0:
			switch(m_subBranch){
			case 0:
				Reset();
				m_readyGo.StartShowUp();
				m_subBranch=1;
				break;
			case 1:
				if(Global.m_bPause){
					m_menuPause.StartMenu();
					m_subBranch=2;
				}
				break;
			case 2:
				if(!m_menuPause.m_bMenu){
					m_pause.ShowUp();
					m_subBranch=1;
				}
				break;
			}

			// Checked every frame in phase 0, pause steps included. Once the intro is no longer
			// showing, play starts and the training tip starts.
			if(!m_readyGo.m_bShowUp){
				StartPlay();
				m_training.StartTip();
				ChangeBranch(1);
			}

			break;//case 0

		case 1:
			if(Global.m_bGameOver){
				// The game-over menu waits until any explosion, scratch or flying role has
				// finished, so their effects and score still play out.
				if(!m_bExplode&&!m_bScratchHurt&&m_roleTraceList.Count==0){
					// Global.m_adsCount counts down by one per game over; when it reaches exactly
					// zero the scene named "UnityAds" is loaded.
					if(--Global.m_adsCount==0){
						Application.LoadLevel("UnityAds");
					}
					Global.m_bPause=true;
					m_menuGameOver.StartMenu();
					ChangeBranch(2);
				}
			}
			else{
				if(Global.m_bPause){
					m_menuPause.StartMenu();
					ChangeBranch(3);
				}
			}
			break;

		case 2:
			if(!m_menuGameOver.m_bMenu){
				// Going back to phase 0 makes the next frame call Reset and replay the intro,
				// which starts a new round.
				ChangeBranch(0);
			}
			break;
	
		case 3:
			if(!m_menuPause.m_bMenu){
				m_pause.ShowUp();
				ChangeBranch(1);
			}
			break;
		}

		// Also true while the game-over menu is open, because phase 1 sets it just before changing
		// to phase 2.
		if(Global.m_bPause){
			return;
		}

		// Bonus must run before the halt check: its zoom-wait step is what clears Global.m_bHalt,
		// so the game would stay halted if it were skipped.
		Bonus();
		if(Global.m_bHalt){
			return;
		}
		Play();
		PullHurt();
		Explode();
		BiteHurt();
		ScratchHurt();
		UpdateScore();
		CheckRoleTraceList();
		QuitCheck();
	}

	/// <summary>
	/// Resetting the sub-step means every phase starts from its first step.
	/// </summary>
	void ChangeBranch(int branch){
		m_mainBranch=branch;
		m_subBranch=0;
	}

	void MakeHoles(){
		for(int i=0;i<GAMEDEFINE.MAXHOLES;i++){
			GameObject newHole=Instantiate(m_prefabHole) as GameObject;
			Hole hole=newHole.GetComponent<Hole>();
			hole.m_holeNo=i;

			m_holeList.Add(newHole);
		}
	}

	void MakeSnakes(){
		for(int r=1;r<=GAMEDEFINE.MAXSNAKES;r++){
			GameObject newSnake=Instantiate(m_prefabSnake) as GameObject;
			Snake snake=newSnake.GetComponent<Snake>();
			snake.m_roadNo=r;
			
			m_snakeList.Add(newSnake);
		}
	}

	/// <summary>
	/// Called at the start of every round from phase 0. It puts holes, snakes, lives, score,
	/// effects and the bonus and hurt flags back to their starting values.
	/// </summary>
	void Reset(){
		foreach(GameObject go in m_holeList){
			Hole hole=go.GetComponent<Hole>();
			hole.Reset();
		}

		foreach(GameObject go in m_snakeList){
			Snake snake=go.GetComponent<Snake>();
			snake.Reset();
		}

		// Training stays training. Any other level, the bonus level included, falls back to
		// BEGINNER.
		if(Global.m_gameLevel!=GAMELEVEL.TRAINING){
			Global.m_gameLevel=GAMELEVEL.BEGINNER;
		}
		Global.m_bPause=false;
		Global.m_bHalt=false;
		Global.m_bGameOver=false;
		Global.m_bTipOk=false;
		m_bPlay=false;
		m_availableHoleNum=0;
		m_live=Global.m_maxLive;
		m_lives.SetLiveSprite(m_live);
		m_score=0;
		m_scoreTemp=0;
		m_scoreNumbers.Show(m_score,8,true);
		m_hiScoreNumbers.Show(Global.m_hiScore,8,true);
		Global.m_experience=0;
		m_player.Reset();
		m_butterfly.StartFly();
		m_cameraRemote.Reset();

		GetBonusGameCount();
		// Passing false keeps EndBonus from writing the saved pre-bonus level over the level that
		// was just set.
		EndBonus(false);

		m_bHurt=false;
		m_bPullHurt=false;
		m_bExplode=false;
		m_bBiteHurt=false;
		m_bScratchHurt=false;
		m_bMoleScratching=false;
		m_itemGlove.Reset();
		m_bMoreEasy=false;

		// A bite role that is still held from an unfinished bite is destroyed so it does not carry
		// into the new round.
		if(m_biteHurtRole!=null){
			Destroy(m_biteHurtRole);
			m_biteHurtRole=null;
		}
	}

	void StartPlay(){
		m_bPlay=true;
	}

	void EndPlay(){
		m_bPlay=false;
	}

	/// <summary>
	/// Runs one play frame in three passes: read the state of every hole, fill empty holes for the
	/// current level, then update the snakes.
	/// </summary>
	void Play(){
		if(!m_bPlay){
			return;
		}

		int emptyHoleNo=0;
		m_emptyHoleCount=0;
		foreach(GameObject go in m_holeList){
			m_currentHole=go.GetComponent<Hole>();
			m_bEmptyHoles[emptyHoleNo]=false;
			switch(m_currentHole.m_roleType){
			case ROLETYPE.EMPTY:
				m_bEmptyHoles[emptyHoleNo]=true;
				m_emptyHoleCount++;
				break;
			default:
				// While a hurt is running, the touch is cleared before CheckHoleState, so swipes
				// and taps on holes do nothing; attack timers still run.
				if(m_bHurt){
					m_currentHole.m_touchSwipeDir=-1;
				}
				CheckHoleState();
				break;
			}
			// Each touch is cleared after its hole is handled, so one touch is acted on in one
			// frame only.
			m_currentHole.m_touchSwipeDir=-1;
			emptyHoleNo++;
		}

		// Refilling happens after the scan, so it uses the empty count and flags gathered in this
		// frame.
		switch(Global.m_gameLevel){
		case GAMELEVEL.TRAINING:
			GetLevelDataTraining();
			break;
		case GAMELEVEL.BEGINNER:
		case GAMELEVEL.EASY:
		case GAMELEVEL.NORMAL:
		case GAMELEVEL.HARD:
		case GAMELEVEL.NIGHTMARE:
			GetLevelData();
			break;
		case GAMELEVEL.BONUS:
			GetLevelDataBonus();
			break;
		}

		CheckSnakes();
	}

	/// <summary>
	/// State machine for one occupied hole (m_currentHole). 0 waits for input or an attack timer,
	/// 10 to 11 pull the role out, 20 to 22 handle a finished tap, 30 to 33 run a mole scratch, and
	/// 40 waits while a bomb explodes.
	/// </summary>
	void CheckHoleState(){
		if(m_currentHole.m_bShowUpComplete2){
			EventShowUpComplete();
			m_currentHole.m_bShowUpComplete2=false;
		}

		GameObject go;
		Role role;
		Vector3 traceV;
		float rotatePointToPoint;
		switch(m_currentHole.m_holeState){

		case 0://normal
			// A swipe-up count of -1 means the role can never be pulled out and only shakes.
			// Otherwise each swipe counts down. For example, with a count of 3 the first two
			// swipes shake the hole and the third moves it to state 10.
			if(m_currentHole.m_touchSwipeDir==(int)Hole.SwipeDir.UP){
				if(m_currentHole.m_swipeUpCount!=-1){
					if(--m_currentHole.m_swipeUpCount==0){
						m_currentHole.m_holeState=10;
						m_currentHole.EndShowUp();
						EventSwipeUpCount();
					}
					else{
						m_currentHole.m_cAnim.Start((int)Role.Anim.PULL);
						m_currentHole.StartShake((int)Hole.ShakeDir.LEFT);
					}
				}
				else{
					m_currentHole.m_cAnim.Start((int)Role.Anim.PULL);
					m_currentHole.StartShake((int)Hole.ShakeDir.LEFT);
				}
				m_soundEffects.Play_Pull();
				EventPlayerSwipeUp();
			}
			else if(m_currentHole.m_touchSwipeDir==(int)Hole.SwipeDir.TAP){
				// Same countdown as for swipes: -1 never finishes, otherwise the tap that brings
				// the count to zero moves the hole to state 20.
				if(m_currentHole.m_tapCount!=-1){
					if(--m_currentHole.m_tapCount==0){
						m_currentHole.m_holeState=20;
						m_currentHole.EndShowUp();
						EventTapCount();
					}
					else{
						m_currentHole.m_cAnim.Start((int)Role.Anim.HIT);
					}
				}
				else{
					m_currentHole.m_cAnim.Start((int)Role.Anim.HIT);
				}
				m_currentHole.StartShake((int)Hole.ShakeDir.DOWN);
				EventPlayerTap();
			}
			else if(m_currentHole.m_roleType==ROLETYPE.MOLE
			 		&&Global.m_gameLevel!=GAMELEVEL.TRAINING
					&&m_currentHole.m_bShowUpComplete
					&&m_currentHole.m_attackTime>0.0f
					&&!m_bMoleScratching
						)
			{
				// A mole's attack timer only runs after it has fully shown up, outside training,
				// and while no other mole is scratching; when it runs out, the hole goes to state
				// 30.
				if((m_currentHole.m_attackTime-=Time.deltaTime)<=0.0f){
					m_currentHole.m_holeState=30;
					m_bMoleScratching=true;
				}
			}
			else if(m_currentHole.m_roleType==ROLETYPE.BOMB
					&&m_currentHole.m_bShowUpComplete
					&&m_currentHole.m_attackTime>0.0f
					&&!m_bExplode
						)
			{
				// When a bomb's timer runs out, the bomb explodes by itself, as if it had been
				// tapped.
				if((m_currentHole.m_attackTime-=Time.deltaTime)<=0.0f){
					m_currentHole.m_holeState=40;
					StartExplode();
				}
				else{
					// Near the end of the timer the attack animation starts once; the label check
					// stops it from restarting every frame.
					if(m_currentHole.m_attackTime<=0.90909094f){
						if(m_currentHole.m_cAnim.m_labelIndex!=(int)Role.Anim.ATTACK){
							m_currentHole.m_cAnim.Start((int)Role.Anim.ATTACK);
						}
					}
				}
			}

			break;//case 0


		// Runs for one frame only: it starts the pull-out and the sound for this role type, then
		// waits in state 11.
		case 10://touchswipe 
			m_currentHole.m_cAnim.Start((int)Role.Anim.PULLOUT);//roleがプレイヤーに向けて飛び出す
			m_currentHole.StartPullOut();
			switch(m_currentHole.m_roleType){
			case ROLETYPE.MOLE:
				break;
			case ROLETYPE.BOMB:
				m_soundEffects.Play_GetRidOf();
				break;
			case ROLETYPE.DAIKONCLOCK:
			case ROLETYPE.DAIKONGLOVE:
				m_soundEffects.Play_GotItem();
				break;
			default:
				m_soundEffects.Play_PullOut();
				break;
			}
			m_currentHole.m_holeState=11;
			break;
			
		case 11:
			// Once the pull-out motion has finished, a mole bites the player. Any other role is
			// copied into a new object that flies away on a trace and is kept in m_roleTraceList.
			if(!m_currentHole.m_bPullOut){
				//roleがプレイヤーに向かって飛びだしていって無くなる

				if(m_currentHole.m_roleType==ROLETYPE.MOLE){
					EventBittenByMole();
				}
				else{
					go=Instantiate(m_prefabRole) as GameObject;
					role=go.GetComponent<Role>();
					role.InitCodeAnimation(m_currentHole.m_cAnim.m_sprites,m_currentHole.m_cAnim.m_ctrlCodes,98);//SWIPEOUT
					role.SetPosition(new Vector3(m_currentHole.transform.position.x,m_currentHole.transform.position.y,m_currentHole.transform.position.z));
					role.m_cAnim.Start((int)Role.Anim.PULLOUT);
					m_roleTraceList.Add(go);

					traceV=Vector3.zero;
					rotatePointToPoint=0.0f;

					switch(m_currentHole.m_roleType){
		
					case ROLETYPE.DAIKON:
						role.m_eventNo=HOLEEVENT.GOTDAIKON;
						traceV.x=-1.2f;
						traceV.y=2.1f;
						rotatePointToPoint=45.0f;
						// The pop-up appears right away, but the points are only added when the
						// flying role finishes its trace in CheckRoleTraceList.
						PopUpScore(GAMEDEFINE.GOTDAIKONSCORE,new Vector3(m_currentHole.m_touchPos.x,m_currentHole.m_touchPos.y,0.0f));
						break;
				
					case ROLETYPE.DAIKONKING:
						role.m_eventNo=HOLEEVENT.GOTDAIKONKING;
						traceV.x=-1.2f;
						traceV.y=2.1f;
						rotatePointToPoint=45.0f;
						PopUpScore(GAMEDEFINE.GOTDAIKONKINGSCORE,new Vector3(m_currentHole.m_touchPos.x,m_currentHole.m_touchPos.y,0.0f));
						break;

					case ROLETYPE.DAIKONCLOCK:
						role.m_eventNo=HOLEEVENT.GOTDAIKONCLOCK;
						traceV.x=-1.2f;
						traceV.y=2.1f;
						rotatePointToPoint=45.0f;
						break;

					case ROLETYPE.DAIKONGLOVE:
						role.m_eventNo=HOLEEVENT.GOTDAIKONGLOVE;
						traceV.x=-1.2f;
						traceV.y=2.1f;
						rotatePointToPoint=45.0f;
						break;

					case ROLETYPE.BOMB:
						role.m_eventNo=HOLEEVENT.GOTBOMB;//吹き飛ばし
						traceV.x=1.0f;
						traceV.y=2.1f;
						rotatePointToPoint=-720.0f;
						break;

					case ROLETYPE.CARROT:
						role.m_eventNo=HOLEEVENT.GOTCARROT;
						traceV.x=-1.2f;
						traceV.y=2.1f;
						rotatePointToPoint=45.0f;
						PopUpScore(GAMEDEFINE.GOTCARROTSCORE,new Vector3(m_currentHole.m_touchPos.x,m_currentHole.m_touchPos.y,0.0f));
						break;

					case ROLETYPE.CARROTKING:
						role.m_eventNo=HOLEEVENT.GOTCARROTKING;
						traceV.x=-1.2f;
						traceV.y=2.1f;
						rotatePointToPoint=45.0f;
						PopUpScore(GAMEDEFINE.GOTCARROTKINGSCORE,new Vector3(m_currentHole.m_touchPos.x,m_currentHole.m_touchPos.y,0.0f));
						break;
					}
					// Each role type gets its own trace vector and rotation. Bombs fly to positive
					// x with a -720 degree spin; the others fly to negative x with 45 degrees.
					role.m_cAnim.StartTrace(traceV,0.15f,rotatePointToPoint,0.5f);
				}

				// Resetting the hole leaves it empty, so it can be filled again from the next
				// frame on.
				m_currentHole.Reset();
			}
			break;

		case 20://tap
			m_currentHole.m_cAnim.Start((int)Role.Anim.BACK1);
			switch(m_currentHole.m_roleType){
			case ROLETYPE.DAIKONCLOCK:
			case ROLETYPE.DAIKONGLOVE:
				m_soundEffects.Play_Hit();
				break;
			case ROLETYPE.MOLE:
				m_soundEffects.Play_MoleHit();
				break;
			case ROLETYPE.GOLDENMOLE:
				// A golden mole's ten points are added right away, not through a flying role.
				AddScoreTemp(10);
				m_plus10.SetPosition(new Vector3(m_currentHole.m_touchPos.x,m_currentHole.m_touchPos.y+0.4f,0.0f));
				m_plus10.m_cAnim.Start((int)Role.Anim.PLUS10);
				m_soundEffects.Play_MoleHit();
				break;
			case ROLETYPE.PINEAPPLE:
			case ROLETYPE.CACTUS:
				m_soundEffects.Play_CactusHit();
				break;
			default:
				m_soundEffects.Play_DaikonHit();
				break;
			}
			m_currentHole.m_holeState=21;
			break;
		
		case 21:
			// When the first back animation ends, the hole starts going back and waits in state
			// 22.
			if(!m_currentHole.m_cAnim.m_bPlaying){
				m_currentHole.m_cAnim.Start((int)Role.Anim.BACK2);
				m_currentHole.StartGoBack(0.2f*7.5f);
				m_currentHole.m_holeState=22;
			}
			break;
		
		// Nothing happens here; the hole stays in this state until something else resets it.
		case 22:
			break;

		// Runs for one frame: it starts the attack animation and motion, then waits for the
		// animation's signals.
		case 30://daikoncatの攻撃開始
			m_currentHole.m_cAnim.Start((int)Role.Anim.ATTACK);
			m_currentHole.StartPullOut();
			m_currentHole.m_holeState=31;
			break;

		case 31:
			// The SECOND signal in the attack animation is where the scratch hits the player.
			if(m_currentHole.m_cAnim.m_signal==(int)Role.Signal.SECOND){
				EventMoleScratch();
				m_soundEffects.Play_MoleRoar();
				m_currentHole.m_holeState=32;
			}
			break;
		
		case 32:
			// The THIRD signal ends the scratch, so other moles can start attacking again.
			if(m_currentHole.m_cAnim.m_signal==(int)Role.Signal.THIRD){
				m_bMoleScratching=false;
				m_currentHole.StartGoBack(0.2f*7.5f);
				m_currentHole.m_holeState=33;
			}
			break;
		case 33:
			break;
		// The bomb's hole stays here until EndExplode resets it.
		case 40:
			break;
		}
	}

	/// <summary>
	/// Every pull-out, and every finished tap through EventTapCount, adds one experience point and
	/// may raise the level or start a bonus.
	/// </summary>
	void EventSwipeUpCount(){
		Global.m_experience++;
		GameLevelUpCheck();
	}

	/// <summary>
	/// Runs on every swipe, even when the swipe does not pull the role out yet.
	/// </summary>
	void EventPlayerSwipeUp(){
		m_player.SetPosition(new Vector3(m_currentHole.m_touchPos.x,m_currentHole.m_touchPos.y,0.0f));

		if(m_itemGlove.m_bWork){
			m_player.m_cAnim.Start((int)Player.Anim.WITHGLOVE);
		}
		else{
			m_player.m_cAnim.Start((int)Player.Anim.SWIPEUP);
		}
		
		switch(m_currentHole.m_roleType){
		case ROLETYPE.PINEAPPLE:
		case ROLETYPE.CACTUS:
			StartPullHurt();
			break;
		case ROLETYPE.BOMB:
			break;
		case ROLETYPE.GOLDENDAIKON:
			// During a bonus each swipe on a golden daikon counts as a pull; the count stops at 99
			// so it fits the two-digit display.
			if(m_bBonus){
				m_bonusPullCount++;
				if(m_bonusPullCount>99){
					m_bonusPullCount=99;
				}
				m_bonusPullNumbers.Show(m_bonusPullCount,2,true);
			}
			break;
		}
	}

	/// <summary>
	/// Only daikon and daikon king give points for a finished tap, and they give them right away.
	/// </summary>
	void EventTapCount(){
		switch(m_currentHole.m_roleType){
		case ROLETYPE.DAIKON:
			AddScoreTemp(GAMEDEFINE.HITDAIKONSCORE);
			PopUpScore(GAMEDEFINE.HITDAIKONSCORE,new Vector3(m_currentHole.m_touchPos.x,m_currentHole.m_touchPos.y+0.2f,0.0f));
			break;
		case ROLETYPE.DAIKONKING:
			AddScoreTemp(GAMEDEFINE.HITDAIKONKINGSCORE);
			PopUpScore(GAMEDEFINE.HITDAIKONKINGSCORE,new Vector3(m_currentHole.m_touchPos.x,m_currentHole.m_touchPos.y+0.2f,0.0f));
			break;
		}

		EventSwipeUpCount();
	}

	void EventPlayerTap(){
		m_player.SetPosition(new Vector3(m_currentHole.m_touchPos.x,m_currentHole.m_touchPos.y,0.0f));
		m_player.m_cAnim.Start((int)Player.Anim.TAP);
		switch(m_currentHole.m_roleType){
		case ROLETYPE.BOMB:
			StartExplode();
			m_soundEffects.Play_BombHit();
			break;
		default:
			m_soundEffects.Play_Hit();
			break;
		}
	}

	/// <summary>
	/// Places the player next to the hole and creates the mole bite role that StartBiteHurt needs;
	/// it must be assigned before that call.
	/// </summary>
	void EventBittenByMole(){
		m_player.SetPosition(new Vector3(m_currentHole.transform.position.x+0.3f,m_currentHole.transform.position.y+0.2f,m_currentHole.transform.position.z));
		
		m_biteHurtRole=Instantiate(m_prefabRole) as GameObject;
		Role role=m_biteHurtRole.GetComponent<Role>();
		role.InitCodeAnimation(m_currentHole.m_cAnim.m_sprites,ROLECTRLCODE.m_moleBiteCodes,59);//SWIPEOUT
		role.SetPosition(new Vector3(m_currentHole.transform.position.x,m_currentHole.transform.position.y,m_currentHole.transform.position.z));

		StartBiteHurt();
	}

	void EventMoleScratch(){
		if(!m_bExplode){
			StartScratchHurt();
		}
	}

	void EventShowUpComplete(){
		// The first golden daikon to show up in a bonus zooms the camera to it and halts play.
		// Bonus clears the halt when the zoom ends.
		if(m_currentHole.m_roleType==ROLETYPE.GOLDENDAIKON&&!m_bBonusZoomed){
			m_bBonusZoomed=true;
			Global.m_bHalt=true;
			m_cameraRemote.StartZoom(new Vector3(m_currentHole.transform.position.x,m_currentHole.transform.position.y,m_currentHole.transform.position.z));
			m_soundEffects.Play_Alarm();
		}
		Global.m_bTipOk=true;
	}

	/// <summary>
	/// Raises the level by at most one step per call, comparing experience with the threshold
	/// stored for the current level. For example, with a threshold of 500 and 501 experience, the
	/// level moves up one.
	/// </summary>
	void GameLevelUpCheck(){
		int[] nextExperiences=new int[]{0,200,500,1000,1700};
		// Training, NIGHTMARE and bonus rounds are left out, so at NIGHTMARE neither the level nor
		// the bonus countdown changes.
		if(Global.m_gameLevel>GAMELEVEL.TRAINING&&Global.m_gameLevel<GAMELEVEL.NIGHTMARE&&!m_bBonus){
			if(Global.m_experience>nextExperiences[Global.m_gameLevel]){
				Global.m_gameLevel++;
			}

			// The bonus starts when the countdown hits zero, and a new countdown is drawn at the
			// same time.
			if(--m_bonusGameCount==0){
				GetBonusGameCount();
				StartBonus();
			}
		}
	}

	/// <summary>
	/// Random.Range with int bounds leaves out the upper bound, so the result is 100 to 149.
	/// </summary>
	void GetBonusGameCount(){
		m_bonusGameCount=UnityEngine.Random.Range(100,150);
	}

	/// <summary>
	/// Turns on a bonus round: 30 time ticks, the pull and heal counters shown, and the level
	/// switched to BONUS so Play refills holes with golden daikons.
	/// </summary>
	void StartBonus(){
		m_bBonus=true;
		m_bBonusZoomed=false;

		m_bonusTimeCount=30;
		m_bonusTimeDelay=0.45454547f;
		m_bonusTimeNumbers.transform.gameObject.SetActive(true);
		m_bonusTimeNumbers.Show(m_bonusTimeCount,2,true);

		m_bonusPullCount=0;
		m_bonusPullNumbers.transform.gameObject.SetActive(true);
		m_bonusPullNumbers.Show(m_bonusPullCount,2,true);

		m_bonusHealCount=30;
		m_bonusHealNumbers.transform.gameObject.SetActive(true);
		m_bonusHealNumbers.Show(m_bonusHealCount,2,true);

		// The level in use before the bonus is saved so EndBonus can restore it and CheckSnakes
		// can keep using it.
		m_bonusGameLevelTemp=Global.m_gameLevel;
		Global.m_gameLevel=GAMELEVEL.BONUS;
		m_bonusBranch=0;
	}

	/// <summary>
	/// Hides the bonus counters and removes the bonus role. The level is only restored when
	/// bRestoreLevel is true.
	/// </summary>
	void EndBonus(bool bRestoreLevel=true){
		m_bBonus=false;
		m_bonusTimeNumbers.transform.gameObject.SetActive(false);
		m_bonusPullNumbers.transform.gameObject.SetActive(false);
		m_bonusHealNumbers.transform.gameObject.SetActive(false);
		if(m_bonusRole!=null){
			Destroy(m_bonusRole);
			m_bonusRole=null;
		}
		if(bRestoreLevel){
			Global.m_gameLevel=m_bonusGameLevelTemp;
		}
	}

	/// <summary>
	/// Bonus state machine: wait for the zoom to start and end, count 30 ticks down, wait until all
	/// holes are empty, then turn pulls into points and maybe a life.
	/// </summary>
	void Bonus(){
		if(!m_bBonus){
			return;
		}

		switch(m_bonusBranch){

		case 0://wait zooming
			if(m_cameraRemote.m_bZoom){
				m_bonusBranch=1;
			}
			break;

		case 1://wait for ending zooming
			if(!m_cameraRemote.m_bZoom){
				// Play is only halted while the camera zooms.
				Global.m_bHalt=false;
				m_bonusBranch=2;
			}
			break;

		case 2://countdown bonustime
			// Each tick takes a fixed delay. When the count reaches zero, GetLevelDataBonus stops
			// spawning golden daikons.
			if((m_bonusTimeDelay-=Time.deltaTime)<=0.0f){
				m_bonusTimeDelay=0.45454547f;
				m_bonusTimeCount--;
				m_bonusTimeNumbers.Show(m_bonusTimeCount,2,true);
				if(m_bonusTimeCount==0){
					m_bonusBranch=3;
				}
			}
			break;

		case 3://wait for hole extinction
		int cnt=0;
		foreach(GameObject go in m_holeList){
			Hole hole=go.GetComponent<Hole>();
			if(hole.m_roleType==ROLETYPE.EMPTY){
				cnt++;
			}
		}
		// Waits until every hole is empty, so the last golden daikons can still be pulled.
		if(cnt==GAMEDEFINE.MAXHOLES){
			// With no pulls the bonus ends at once; otherwise a celebration role appears in the
			// middle of the screen.
			if(m_bonusPullCount>0){
				m_triangleEffect.StartCelebrate();

				m_bonusRole=Instantiate(m_prefabRole) as GameObject;
				Role bonusRole=m_bonusRole.GetComponent<Role>();
				bonusRole.InitCodeAnimation(m_holeList[0].GetComponent<Hole>().m_goldernDaikonSprites,ROLECTRLCODE.m_goldernDaikonCodes,81);//BONUS
				bonusRole.SetPosition(new Vector3(0.0f,0.0f,0.0f));
				bonusRole.m_cAnim.Start((int)Role.Anim.MOVEUPDOWN);

				m_soundEffects.Play_WinBonus();

				m_bonusDelay=1.3636364f;
				m_bonusBranch=4;
			}
			else{
				EndBonus(true);
			}
		}
			break;

		case 4:
			if((m_bonusDelay-=Time.deltaTime)<=0.0f){
				m_triangleEffect.EndCelebrate();

				m_bonusDelay=0.09090909f;
				m_bonusBranch=5;
			}
			break;

		case 5:
			// Each tick turns one pull into one point and lowers the heal counter. For example, 35
			// pulls empty the heal counter after 30 ticks and keep scoring for 5 more; 12 pulls
			// leave it at 18.
			if((m_bonusDelay-=Time.deltaTime)<=0.0f){
				m_bonusDelay=0.09090909f;
				m_bonusPullCount--;
				AddScoreTemp(1);
				m_soundEffects.Play_Score();

				m_bonusPullNumbers.Show(m_bonusPullCount,2,true);
				if(m_bonusHealCount>0){
					m_bonusHealCount--;
					m_bonusHealNumbers.Show(m_bonusHealCount,2,true);
					if(m_bonusHealCount==0){
						m_bonusRole.GetComponent<Role>().m_cAnim.Start((int)Role.Anim.MOVEOUT);
					}
				}

				// When the pulls run out, the role flies off if the heal counter was emptied,
				// otherwise it swipes down.
				if(m_bonusPullCount==0){
					if(m_bonusHealCount==0){
						m_bonusRole.GetComponent<Role>().m_cAnim.StartTrace(new Vector3(1.0f,2.1f,0.0f),0.07f,0.0f,0.07f);
					}
					else{
						m_bonusRole.GetComponent<Role>().m_cAnim.Start((int)Role.Anim.SWIPEDOWN);
					}
					m_bonusBranch=6;
				}
			}
			break;

		case 6:
			bool bEnd=false;
			// A life is only given when the heal counter reached zero, after the flying role
			// finishes its trace.
			if(m_bonusHealCount==0){
				if(!m_bonusRole.GetComponent<Role>().m_cAnim.m_bTrace){
					AddLive(1);
					m_soundEffects.Play_Heal();
					bEnd=true;
				}
			}
			else{
				if(!m_bonusRole.GetComponent<Role>().m_cAnim.m_bPlaying){
					bEnd=true;
				}
			}
			if(bEnd){
				EndBonus(true);
			}
			break;
		}
	}

	 /// <summary>
	 /// A pull hurt runs in two timed steps: after the first delay damage is applied, after the
	 /// second the player effect is hidden.
	 /// </summary>
	 void StartPullHurt(){
		m_bHurt=true;
		m_bPullHurt=true;
		m_pullHurtBranch=0;
		m_pullHurtDelay=0.3030303f;
	}

	 void EndPullHurt(){
		m_bHurt=false;
		m_bPullHurt=false;
	}

	 void PullHurt(){
		if(!m_bPullHurt){
			return;
		}

		switch(m_pullHurtBranch){

		case 0:
			if((m_pullHurtDelay-=Time.deltaTime)<=0.0f){
				// The glove prevents the lost life; only the animation changes.
				m_player.SetPosition(new Vector3(m_player.m_cAnim.m_initPos.x,m_player.m_cAnim.m_initPos.y-0.72f,0.0f));
				if(m_itemGlove.m_bWork){
					m_player.m_cAnim.Start((int)Player.Anim.SWIPEUPDAMAGED);
				}
				else{
					AddLive(-1);
					m_player.m_cAnim.Start((int)Player.Anim.DAMAGED2);
				}
				m_soundEffects.Play_PullHurt();

				m_pullHurtDelay=1.4545455f;

				m_player.StartShake();
				m_pullHurtBranch=1;
			}
			break;

		case 1:
			if((m_pullHurtDelay-=Time.deltaTime)<=0.0f){
				m_player.m_cAnim.StopAndHide();
				m_player.EndShake();
				EndPullHurt();
			}
			break;
		}
	}

	/// <summary>
	/// Any scratch in progress is ended first, so the explosion replaces it.
	/// </summary>
	void StartExplode(){
		if(m_bScratchHurt){
			EndScratchHurt();
		}

		m_bHurt=true;
		m_bExplode=true;
		m_explodeBranch=0;
		// The hole is saved here because m_currentHole moves to other holes during later frames.
		m_explodeHole=m_currentHole;
		m_triangleEffect.StartExplode(new Vector3(m_explodeHole.m_cAnim.m_initPos.x,m_explodeHole.m_cAnim.m_initPos.y,m_explodeHole.m_cAnim.m_initPos.z));
	}

	void EndExplode(){
		m_bHurt=false;
		m_bExplode=false;
		m_explodeHole.Reset();
	}

	/// <summary>
	/// Waits for step 3 of the triangle effect to hide the bomb and apply damage, then waits for
	/// the effect to end before resetting the hole.
	/// </summary>
	void Explode(){
		if(!m_bExplode){
			return;
		}

		switch(m_explodeBranch){
		case 0:
			if(m_triangleEffect.m_explodeBranch==3){
				m_explodeHole.m_cAnim.StopAndHide();
				// AddLive limits lives to 0..3, so losing three at most empties a full bar.
				AddLive(-3);
				m_explodeBranch=1;
			}
			break;
		case 1:
			if(!m_triangleEffect.m_bExplode){
				EndExplode();
			}
			break;
		}
	}

	/// <summary>
	/// Expects m_biteHurtRole to be set already, either by EventBittenByMole or by CheckSnakes.
	/// </summary>
	void StartBiteHurt(){
		m_bHurt=true;
		m_bBiteHurt=true;
		m_biteHurtBranch=0;

		// With the glove active no life is lost. In training no life is lost either, but the
		// normal hurt animation still plays.
		if(!m_itemGlove.m_bWork){
			if(Global.m_gameLevel!=GAMELEVEL.TRAINING){
				AddLive(-1);
			}
			m_player.m_cAnim.Start((int)Player.Anim.BITEHURT);
		}
		else{
			m_player.m_cAnim.Start((int)Player.Anim.WITHGLOVEBITEHURT);
		}
		m_player.StartShake();
		m_soundEffects.Play_BiteHurt();

		Role role=m_biteHurtRole.GetComponent<Role>();
		role.m_bPauseNoEffect=true;
		role.m_cAnim.Start((int)Role.Anim.MOVEUPDOWN);
	}

	void EndBiteHurt(){
		m_bHurt=false;
		m_bBiteHurt=false;
		if(Global.m_gameLevel==GAMELEVEL.TRAINING){
			Global.m_experience++;
		}
	}

	void BiteHurt(){
		if(!m_bBiteHurt){
			return;
		}

		switch(m_biteHurtBranch){
		case 0:
			// The bite ends after the device starts shaking and then stops. A shake that is still
			// going on does not end it.
			if(m_checkInput.IsDeviceShaking()){
				m_biteHurtBranch=1;
			}
			break;

		case 1:
			if(!m_checkInput.IsDeviceShaking()){
				Role role=m_biteHurtRole.GetComponent<Role>();
				role.m_cAnim.Start((int)Role.Anim.SWIPEUP);
				role.m_cAnim.StartTrace(new Vector3(1.0f,2.1f,0.0f),0.15f,-720.0f,0.5f);
				// The bite role is handed over to the trace list, which destroys it when its trace
				// ends. Clearing the field keeps Reset from destroying it twice.
				m_roleTraceList.Add(m_biteHurtRole);
				m_biteHurtRole=null;

				m_player.m_cAnim.StopAndHide();
				m_player.EndShake();
				m_soundEffects.Play_GetRidOf();
				
				EndBiteHurt();
			}
			break;
		}
	}

	/// <summary>
	/// Costs one life right away; the hurt ends when the scratch effect stops showing.
	/// </summary>
	void StartScratchHurt(){
		m_bScratchHurt=true;
		AddLive(-1);

		m_scratch.StartShow();
	}

	void EndScratchHurt(){
		m_bScratchHurt=false;
		m_scratch.EndShow();
	}

	void ScratchHurt(){
		if(!m_bScratchHurt){
			return;
		}

		if(!m_scratch.m_bShow){
			EndScratchHurt();
		}
	}

	/// <summary>
	/// Lives are kept between 0 and 3. Reaching 0 sets game over, and phase 1 of Update acts on it.
	/// </summary>
	void AddLive(int live){
		m_live+=live;
		if(m_live<0){
			m_live=0;
		}
		else if(m_live>3){
			m_live=3;
		}
		m_lives.SetLiveSprite(m_live);

		if(m_live==0){
			Global.m_bGameOver=true;
		}
	}

	void AddScoreTemp(int score){
		m_scoreTemp+=score;
	}

	/// <summary>
	/// Moves one point per frame from the pending total into the shown score, in either direction.
	/// For example, a pending +10 takes ten frames.
	/// </summary>
	void UpdateScore(){
		if(m_scoreTemp>0){
			m_scoreTemp--;
			AddScore(1);
		}
		else if(m_scoreTemp<0){
			m_scoreTemp++;
			AddScore(-1);
		}
	}

	/// <summary>
	/// Score is kept between 0 and 99999. Every point that takes the score above the stored high
	/// score saves data and posts to the leaderboard again.
	/// </summary>
	void AddScore(int score){
		m_score+=score;
		if(m_score<0){
			m_score=0;
		}
		else if(m_score>99999){
			m_score=99999;
		}
		m_scoreNumbers.Show(m_score,8,true);
		if(m_score>Global.m_hiScore){
			Global.m_hiScore=m_score;

			m_hiScoreNumbers.Show(m_score,8,true);
			Global.SaveData();

			Global.GPG_PostScoreToLeaderboard(Global.m_hiScore);
		}
	}

	/// <summary>
	/// A zero value creates nothing. A negative value uses the minus prefab and shows its absolute
	/// value in two digits.
	/// </summary>
	void PopUpScore(int value,Vector3 position){
		GameObject go=null;
		if(value>0){
			go=Instantiate(m_prefabPlusScore) as GameObject;
		}
		else if(value<0){
			go=Instantiate(m_prefabMinusScore) as GameObject;
		}
		else{
			return;
		}

		go.transform.position=position;
		Numbers numbers=go.GetComponent<Numbers>();
		numbers.Show(Mathf.Abs(value),2,true,1);
	}

	void GetLevelDataTraining(){
		int[] levelData={ROLETYPE.DAIKON,ROLETYPE.MOLE};
		// Training uses only hole 4. It puts a daikon there and then a mole, each only when every
		// hole is empty, and stops after the second one.
		if(m_emptyHoleCount==GAMEDEFINE.MAXHOLES&&m_levelDataIndexTraining<levelData.Length){
			Hole hole=m_holeList[4].GetComponent<Hole>();
			hole.SetRoleType(levelData[m_levelDataIndexTraining++]);
		}
	}

	/// <summary>
	/// Fills empty holes at random until the number of occupied holes reaches the target for this
	/// level, taking role types in order from that level's data array.
	/// </summary>
	void GetLevelData(){
		int[] availableHoles=new int[]{0,5,6,6,7,8,0};
		int[] levelData=null;
		switch(Global.m_gameLevel){
		case GAMELEVEL.TRAINING:
			break;
		case GAMELEVEL.BEGINNER:
			levelData=LEVELDATA.m_beginners;
			break;
		case GAMELEVEL.EASY:
			levelData=LEVELDATA.m_easys;
			break;
		case GAMELEVEL.NORMAL:
			levelData=LEVELDATA.m_normals;
			break;
		case GAMELEVEL.HARD:
			levelData=LEVELDATA.m_hards;
			break;
		case GAMELEVEL.NIGHTMARE:
			levelData=LEVELDATA.m_nightmares;
			break;
		case GAMELEVEL.BONUS:
			break;
		}
		// The target is the level's entry plus m_availableHoleNum, limited to the number of holes.
		int outHoles=availableHoles[Global.m_gameLevel]+m_availableHoleNum;
		if(outHoles>GAMEDEFINE.MAXHOLES){
			outHoles=GAMEDEFINE.MAXHOLES;
		}
		// Occupied holes are already out. For example, with a target of 6 and 5 holes occupied,
		// only one empty hole is filled.
		int outHolesCount=outHoles-(GAMEDEFINE.MAXHOLES-m_emptyHoleCount);
		// Because the target is capped at the number of holes, the holes left to fill never
		// outnumber the empty ones, so the random search always finds them.
		while(outHolesCount>0){
			int i= UnityEngine.Random.Range(0,GAMEDEFINE.MAXHOLES);
			if(m_bEmptyHoles[i]){
				m_bEmptyHoles[i]=false;
				Hole hole=m_holeList[i].GetComponent<Hole>();
				hole.SetRoleType(levelData[m_levelDataIndex++]);
				if(m_levelDataIndex==levelData.Length){
					m_levelDataIndex=0;
				}
				outHolesCount--;
			}
		}
	}

	/// <summary>
	/// Puts at most one golden daikon out at a time, in a random empty hole, and only while bonus
	/// time remains.
	/// </summary>
	void GetLevelDataBonus(){
		if(m_bonusTimeCount==0){
			return;
		}
		foreach(GameObject go in m_holeList){
			Hole hole=go.GetComponent<Hole>();
			if(hole.m_roleType==ROLETYPE.GOLDENDAIKON){
				return;
			}
		}
		while(m_emptyHoleCount>0){
			int i= UnityEngine.Random.Range(0,GAMEDEFINE.MAXHOLES);
			if(m_bEmptyHoles[i]){
				Hole hole=m_holeList[i].GetComponent<Hole>();
				hole.SetRoleType(ROLETYPE.GOLDENDAIKON);
				// The new golden daikon waits GAMEDEFINE.TIMESCALE before it shows up.
				hole.m_showUpDelay=GAMEDEFINE.TIMESCALE;
				break;
			}
		}
	}

	/// <summary>
	/// Once a flying role's trace ends, its reward is applied (except in training) and the role is
	/// destroyed.
	/// </summary>
	void CheckRoleTraceList(){

		List<GameObject> deleteList=new List<GameObject>();

		int n;
		for(n=0;n<m_roleTraceList.Count;n++){
			GameObject go=m_roleTraceList[n];
			Role role=go.GetComponent<Role>();
			if(!role.m_cAnim.m_bTrace){
				if(Global.m_gameLevel!=GAMELEVEL.TRAINING){
					switch(role.m_eventNo){
					
					case 0:	
						break;//BLANK
					case 1:	
						break;//Hole->Hit(Blank)
					case 2:	
						break;//Hole->Swipe(Blank)
					case HOLEEVENT.GOTDAIKON:
						AddScoreTemp(GAMEDEFINE.GOTDAIKONSCORE);
						break;
					case HOLEEVENT.GOTDAIKONKING:
						AddScoreTemp(GAMEDEFINE.GOTDAIKONKINGSCORE);
						break;
					case HOLEEVENT.GOTCARROT:
						AddScoreTemp(GAMEDEFINE.GOTCARROTSCORE);
						break;
					case HOLEEVENT.GOTCARROTKING:
						AddScoreTemp(GAMEDEFINE.GOTCARROTKINGSCORE);
						break;
					case HOLEEVENT.GOTDAIKONCLOCK:
						break;
					case HOLEEVENT.GOTDAIKONGLOVE:
						m_itemGlove.StartWork();
						m_soundEffects.Play_Heal();
						break;
					case HOLEEVENT.GOTBOMB:
						break;//Bomb Swipe
					}
				}
				deleteList.Add(go);
			}
		}

		// Removal happens after the loop, because removing items from the list while indexing it
		// would skip entries.
		foreach(GameObject go in deleteList){
			m_roleTraceList.Remove(go);
			Destroy(go);
		}
	}

	/// <summary>
	/// Keeps the number of moving snakes at the count for the current level and turns a touched
	/// snake into a bite.
	/// </summary>
	void CheckSnakes(){
		int[] snakes=new int[]{0,1,1,2,2,3};
		int outSnakes;
		if(m_bBonus){
			// During a bonus the level index is BONUS, so the count uses the level saved before
			// the bonus.
			outSnakes=snakes[m_bonusGameLevelTemp];
		}
		else{
			outSnakes=snakes[Global.m_gameLevel];
		}

		Snake snake;
		int countMove=0;
		for(int i=0;i<m_snakeList.Count;i++){
			snake=m_snakeList[i].GetComponent<Snake>();
			if(snake.m_bMove){
				countMove++;
			}
			// A touched snake only bites when no other hurt is running. The bite reuses the
			// bite-hurt flow with a snake role and resets the snake.
			if(!m_bHurt&&snake.m_touchSwipeDir!=-1){
				m_player.SetPosition(new Vector3(snake.transform.position.x+0.3f,snake.transform.position.y+0.38f,snake.transform.position.z));
		
				m_biteHurtRole=Instantiate(m_prefabRole) as GameObject;
				Role role=m_biteHurtRole.GetComponent<Role>();
				role.InitCodeAnimation(snake.m_cAnim.m_sprites,ROLECTRLCODE.m_snakeBiteCodes,59);//SWIPEOUT
				role.SetPosition(new Vector3(snake.transform.position.x,snake.transform.position.y,snake.transform.position.z));
				StartBiteHurt();
				snake.Reset();
			}
			snake.m_touchSwipeDir=-1;
		}

		// Idle snakes are started at random until the moving count reaches the target. Snakes that
		// are already moving are never stopped here.
		for(int i=countMove;i<outSnakes;i++){
			int idx;
			do{
				idx=UnityEngine.Random.Range(0,100)%GAMEDEFINE.MAXSNAKES;
				snake=m_snakeList[idx].GetComponent<Snake>();
			}while(snake.m_bMove);
			
			snake.StartMove();
		}
	}

	void OnScreenTouch(Vector2 pos){
		Debug.Log("OnScreenTouch().pos="+pos); 
	}

	/// <summary>
	/// Forces a mole bite from hole 4: it points m_currentHole at that hole and raises the hole
	/// 0.35 above its base position before the bite starts.
	/// </summary>
	void OnEventBittenByMole(){
		Debug.Log("OnEventBittenByMole"); 
		m_currentHole=m_holeList[4].GetComponent<Hole>();
		Vector2 pos=m_currentHole.GetBasePosition();
		m_currentHole.transform.position=new Vector3(pos.x,pos.y+0.35f,0.0f);
		EventBittenByMole();
	}

	/// <summary>
	/// On Android and iPhone, Home, Escape or Menu loads the "Title" scene and leaves the round.
	/// </summary>
	void QuitCheck() {
		if(Application.platform==RuntimePlatform.Android||Application.platform==RuntimePlatform.IPhonePlayer){
			if(Input.GetKeyDown(KeyCode.Home)||Input.GetKeyDown(KeyCode.Escape)||Input.GetKeyDown(KeyCode.Menu)){
				Application.LoadLevel("Title");
			}
		}
	}

	void OnApplicationPause(bool pauseStatus){
		 if(Application.platform==RuntimePlatform.Android){
		 }
	}
}
