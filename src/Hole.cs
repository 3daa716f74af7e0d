/*
 * Runs one of nine grid slots where a role rises, waits, sinks or is pulled out. SetRoleType
 * places a role below its hole, loads per-type counts, timers and animation from the current
 * level, and starts the rise. Each unpaused frame, Update advances the frame animation and then
 * runs flag-driven phases in a fixed order: ShowUp, GoBack, Shake, PullOut and collider trimming.
 * The phases move m_cAnim.m_initPos rather than the transform. GoBack resets a sunk hole and may
 * respawn a mole there. OnObjectTouch only records an accepted touch in public fields for other
 * code to act on.
 */
using UnityEngine;


public class Hole : MonoBehaviour
{
	// z of the touch that CheckInput sends with OnObjectTouch
	public enum SwipeDir { TAP = 0, UP = 1 }
	// delay in frames passed to StartShake
	public enum ShakeDir { LEFT, DOWN }

	public Sprite[] m_daikonSprites = null;
	public Sprite[] m_daikonKingSprites = null;
	public Sprite[] m_daikonClockSprites = null;
	public Sprite[] m_daikonGloveSprites = null;

	public Sprite[] m_pineappleSprites = null;
	public Sprite[] m_cactusSprites = null;
	public Sprite[] m_bombSprites = null;

	public Sprite[] m_moleSprites = null;
	public Sprite[] m_goldernDaikonSprites = null;

	public Sprite[] m_carrotSprites = null;
	public Sprite[] m_carrotKingSprites = null; // glove carrot
	public Sprite[] m_goldernMoleSprites = null;

	[HideInInspector] public int m_holeNo;
	
	/// <summary>
	/// Hole centres indexed by m_holeNo in row-major order: 0-2 are the top row (y 0.42), 3-5 the
	/// middle row, 6-8 the bottom row, with x of -0.965, 0 and 0.965 in each row.
	/// </summary>
	private Vector2[] m_holePositions = new Vector2[]
	{
		new Vector2(-0.965f, 0.42f), new Vector2(0, 0.42f), new Vector2(0.965f, 0.42f),
		new Vector2(-0.965f, -0.44f), new Vector2(0, -0.44f), new Vector2(0.965f, -0.44f),
		new Vector2(-0.965f, -1.3f), new Vector2(0, -1.3f), new Vector2(0.965f, -1.3f)
	};

	/// <summary>
	/// Set in SetRoleType from the hole's y and the sprite height h: hide is y-h/2, show is y+h/4
	/// and pull is y+h/2. For hole 0 with h=0.8 this gives 0.02, 0.62 and 0.82.
	/// </summary>
	private float m_roleHideY;
	private float m_roleShowY;
	private float m_rolePullY;

	[HideInInspector] public int m_roleType = ROLETYPE.EMPTY;
	[HideInInspector] public int m_holeState = 0;
	
	private SpriteRenderer m_renderer;
	private BoxCollider2D m_collider;
	
	[HideInInspector] public int m_swipeUpCount;
	[HideInInspector] public int m_tapCount;
	
	/// <summary>
	/// Frame counts indexed by Global.m_gameLevel (0-6) and divided by 33 to get seconds, so level
	/// 3 gives 70/33 ≈ 2.12 s before an untouched role sinks.
	/// </summary>
	private float[] m_goBackTimes = new float[] { 0, 90, 80, 70, 70, 60, 60 };
	
	private float m_goBackTime;
	[HideInInspector] public float m_attackTime;
	
	/// <summary>
	/// Same indexing and divide-by-33 conversion as m_goBackTimes; this class only stores the
	/// result in m_attackTime.
	/// </summary>
	private int[] m_attackTimes = new int[] { 0, 90, 80, 70, 60, 60, 60 };
	
	private bool m_bShowUp = false;
	/// <summary>
	/// Both flags are raised together when the role reaches show height and lowered together when
	/// its wait runs out.
	/// </summary>
	[HideInInspector] public bool m_bShowUpComplete = false;
	[HideInInspector] public bool m_bShowUpComplete2 = false;
	[HideInInspector] public float m_showUpDelay;
	private float m_showUpSpeed = 1.5f;
	
	/// <summary>
	/// 0 counts down m_showUpDelay, 1 rises toward m_roleShowY, and 2 counts down m_goBackTime.
	/// </summary>
	private int m_showUpBranch;

	private bool m_bGoBack = false;
	private float m_goBackSpeed;

	[HideInInspector] public bool m_bPullOut = false;
	private float m_pullOutSpeed = 2f;
	
	private int m_pullOutBranch;
	
	private bool m_bShake = false;
	private int m_shakeIndex;
	private float m_shakeDelay;
	private int m_shakeBranch;

	private bool m_bAdjustCollider = false;

	[HideInInspector] public CodeAnimation m_cAnim = new CodeAnimation();

	/// <summary>
	/// -1 means no accepted touch is pending; otherwise it holds the truncated z of the last
	/// accepted touch.
	/// </summary>
	[HideInInspector] public int m_touchSwipeDir = -1;
	[HideInInspector] public Vector2 m_touchPos = Vector2.zero;

	void Start()
	{
		// SetRoleType depends on these cached components, so it must not be called before Start
		// has run.
		m_renderer = GetComponent<SpriteRenderer>();
		m_collider = GetComponent<BoxCollider2D>();
	}

	/// <summary>
	/// Clears the role and every phase flag and hides the animation, but leaves the position,
	/// counts and timers untouched.
	/// </summary>
	public void Reset()
	{
		m_roleType = ROLETYPE.EMPTY; // daikon or mole or carrot or bomb ...
		m_holeState = 0;
		
		m_cAnim.StopAndHide();
		
		m_bShowUp = false;
		m_bShowUpComplete = false;
		m_bShowUpComplete2= false;
		
		m_bGoBack= false;
		
		m_bPullOut = false;
		
		m_bShake = false;
		
		m_bAdjustCollider = false;
		
		m_touchSwipeDir = -1;
		
		Debug.Log("Hole="+ m_holeNo + ".Reset()");
	}

	void Update()
	{
		// Skipping the whole update freezes every timer and movement while paused or halted.
		if (Global.m_bPause == true || Global.m_bHalt == true)
		{
			return;
		}
		
		if (m_roleType == ROLETYPE.EMPTY)
		{
			if (m_cAnim.m_bPlaying == true)
			{
				Debug.Log("Hole="+m_holeNo+"-bug-");
			}
		}
		
		m_cAnim.UpdateSprite();

		ShowUp();
		GoBack();
		Shake();
		PullOut();
		
		// Runs last so the collider matches the y that this frame's phases produced.
		AdjustCollider();
	}

	public Vector2 GetBasePosition()
	{
		return m_holePositions[m_holeNo];
	}

	public void SetRoleType(int type)
	{
		// A clock daikon is handled as a king daikon, taking the king's sprites, codes and timing.
		if (type == ROLETYPE.DAIKONCLOCK)
		{
			type = ROLETYPE.DAIKONKING;
		}

		m_roleType = type;
		m_holeState = 0;

		// Sorting order grows by row (1, 4, 7), so roles in lower rows draw in front of those in
		// rows above.
		switch (m_holeNo)
		{
		case 0:
		case 1:
		case 2:
			m_renderer.sortingOrder = 1;
			break;
		case 3:
		case 4:
		case 5:
			m_renderer.sortingOrder = 4;
			break;
		case 6:
		case 7:
		case 8:
			m_renderer.sortingOrder = 7;
			break;
		}

		// Renderer bounds are read only after GetTypeData has passed this type's sprites to
		// m_cAnim.Init.
		GetTypeData();
		
		m_roleHideY = m_holePositions[m_holeNo].y - m_renderer.bounds.size.y / 2;
		m_roleShowY = m_holePositions[m_holeNo].y + (m_renderer.bounds.size.y / 2) / 2;
		m_rolePullY = m_holePositions[m_holeNo].y + (m_renderer.bounds.size.y / 2);
		
		// The collider starts at full sprite size; AdjustCollider then trims it every frame.
		m_collider.size = m_renderer.bounds.size;
		
		// The role starts hidden at the hole's x, with its position synced into the animation
		// before the rise moves it.
		transform.position = new Vector3(m_holePositions[m_holeNo].x, m_roleHideY, 0);
		m_cAnim.SyncPosition();
		
		StartAdjustCollider();

		StartShowUp();
	}

	void GetTypeData()
	{
		// Integer Random.Range(30, 60) yields 30-59 frames, about 0.91-1.79 s; the training daikon
		// and mole replace this with a single frame.
		m_showUpDelay = Random.Range(30, 60) / 33f;

		switch (m_roleType)
		{
		case ROLETYPE.DAIKON:

			switch (Global.m_gameLevel)
			{
			case GAMELEVEL.TRAINING:

				m_swipeUpCount = 1;
				m_tapCount = -1;
				m_showUpDelay = 1 / 33f;
				// With no go-back time, ShowUp ends at show height and the training daikon stays
				// up.
				m_goBackTime = 0;
				break;

			case GAMELEVEL.BEGINNER:
			case GAMELEVEL.EASY:
			case GAMELEVEL.NORMAL:
			case GAMELEVEL.HARD:
			case GAMELEVEL.NIGHTMARE:
			case GAMELEVEL.BONUS:

				m_swipeUpCount = 1;
				m_tapCount = 1;
				m_goBackTime = m_goBackTimes[Global.m_gameLevel];
			    m_goBackTime /= 33f;
				break;
			}

			m_cAnim.Init(transform, m_renderer, m_daikonSprites, ROLECTRLCODE.m_daikonCodes, 1, 1, 1, 1, 1, 1);
			break;
			
		case ROLETYPE.DAIKONKING:

			switch (Global.m_gameLevel)
			{
			// In training nothing is assigned here, so counts and timers keep whatever the
			// previous role in this hole left.
			case GAMELEVEL.TRAINING:
				break;
				
			case GAMELEVEL.BEGINNER:
			case GAMELEVEL.EASY:
			case GAMELEVEL.NORMAL:
			case GAMELEVEL.HARD:
			case GAMELEVEL.NIGHTMARE:
			case GAMELEVEL.BONUS:
				
				m_swipeUpCount = 2;
				m_tapCount = 1;
				m_goBackTime = m_goBackTimes[Global.m_gameLevel];
				m_goBackTime /= 33f;
				break;
			}

			m_cAnim.Init(transform, m_renderer, m_daikonKingSprites, ROLECTRLCODE.m_daikonKingCodes, 1, 1, 1, 1, 1, 1);
			break;
			
		case ROLETYPE.DAIKONCLOCK:

			switch (Global.m_gameLevel)
			{
			case GAMELEVEL.TRAINING:
				break;
				
			case GAMELEVEL.BEGINNER:
			case GAMELEVEL.EASY:
			case GAMELEVEL.NORMAL:
			case GAMELEVEL.HARD:
			case GAMELEVEL.NIGHTMARE:
			case GAMELEVEL.BONUS:
				
				m_swipeUpCount = 2;
				m_tapCount = 1;
				// Fixed at 50 frames (≈1.52 s) on every level.
				m_goBackTime = 50;
				m_goBackTime /= 33f;
				break;
			}
			m_cAnim.Init(transform, m_renderer, m_daikonClockSprites, ROLECTRLCODE.m_daikonClockCodes, 1, 1, 1, 1, 1, 1);
			break;
			
		case ROLETYPE.DAIKONGLOVE:

			switch (Global.m_gameLevel)
			{
			case GAMELEVEL.TRAINING:
				break;
				
			case GAMELEVEL.BEGINNER:
			case GAMELEVEL.EASY:
			case GAMELEVEL.NORMAL:
			case GAMELEVEL.HARD:
			case GAMELEVEL.NIGHTMARE:
			case GAMELEVEL.BONUS:
				
				m_swipeUpCount = 2;
				m_tapCount = 1;
				m_goBackTime = 50;
				m_goBackTime /= 33f;
				break;
			}
			m_cAnim.Init(transform, m_renderer, m_daikonGloveSprites, ROLECTRLCODE.m_daikonGloveCodes, 1, 1, 1, 1, 1, 1);
			break;
			
		case ROLETYPE.PINEAPPLE:

			switch (Global.m_gameLevel)
			{
			case GAMELEVEL.TRAINING:
				break;
				
			case GAMELEVEL.BEGINNER:
			case GAMELEVEL.EASY:
			case GAMELEVEL.NORMAL:
			case GAMELEVEL.HARD:
			case GAMELEVEL.NIGHTMARE:
			case GAMELEVEL.BONUS:
				
				// Pineapple and cactus use a swipe count of -1, a tap count of 1 and a fixed wait
				// of 80 frames (≈2.42 s).
				m_swipeUpCount = -1;
				m_tapCount = 1;
				m_goBackTime = 80;
				m_goBackTime /= 33f;
				break;
			}
			m_cAnim.Init(transform, m_renderer, m_pineappleSprites, ROLECTRLCODE.m_pineappleCodes, 1, 1, 1, 1, 1, 1);
			break;
			
		case ROLETYPE.CACTUS:

			switch (Global.m_gameLevel)
			{
			case GAMELEVEL.TRAINING:
				break;
				
			case GAMELEVEL.BEGINNER:
			case GAMELEVEL.EASY:
			case GAMELEVEL.NORMAL:
			case GAMELEVEL.HARD:
			case GAMELEVEL.NIGHTMARE:
			case GAMELEVEL.BONUS:
				
				m_swipeUpCount = -1;
				m_tapCount = 1;
				m_goBackTime = 80;
				m_goBackTime /= 33f;
				break;
			}
			m_cAnim.Init(transform, m_renderer, m_cactusSprites, ROLECTRLCODE.m_cactusCodes, 1, 1, 1, 1, 1, 1);
			break;
			
		case ROLETYPE.BOMB:

			switch (Global.m_gameLevel)
			{
			case GAMELEVEL.TRAINING:
				break;
				
			case GAMELEVEL.BEGINNER:
			case GAMELEVEL.EASY:
			case GAMELEVEL.NORMAL:
			case GAMELEVEL.HARD:
			case GAMELEVEL.NIGHTMARE:
			case GAMELEVEL.BONUS:
				
				m_swipeUpCount = 1;
				m_tapCount = -1;
				// A zero go-back time keeps the bomb up after it rises, and the level's attack
				// time is stored in seconds.
				m_goBackTime = 0;
				m_attackTime = m_attackTimes[Global.m_gameLevel];
				m_attackTime /= 33f;
				break;
			}
			m_cAnim.Init(transform, m_renderer, m_bombSprites, ROLECTRLCODE.m_bombCodes, 1, 1, 1, 1, 1, 1);
			break;
			
		case ROLETYPE.MOLE:

			switch (Global.m_gameLevel)
			{
			case GAMELEVEL.TRAINING:

				m_swipeUpCount = -1;
				m_tapCount = 1;
				m_showUpDelay = 1 / 33f;
				m_goBackTime = 0;
				m_attackTime = 0;
				break;
				
			case GAMELEVEL.BEGINNER:
			case GAMELEVEL.EASY:
			case GAMELEVEL.NORMAL:
			case GAMELEVEL.HARD:
			case GAMELEVEL.NIGHTMARE:
			case GAMELEVEL.BONUS:
				
				m_swipeUpCount = 1;
				m_tapCount = 1;
				// Outside training the mole never sinks on its own, because its go-back time is 0.
				m_goBackTime = 0;
				m_attackTime = m_attackTimes[Global.m_gameLevel];
				m_attackTime /= 33f;
				break;
			}
			m_cAnim.Init(transform, m_renderer, m_moleSprites, ROLECTRLCODE.m_moleCodes, 1, 1, 1, 1, 1, 1);
			break;
			
		case ROLETYPE.GOLDENDAIKON:

			switch (Global.m_gameLevel)
			{
			case GAMELEVEL.TRAINING:
				break;
				
			case GAMELEVEL.BEGINNER:
			case GAMELEVEL.EASY:
			case GAMELEVEL.NORMAL:
			case GAMELEVEL.HARD:
			case GAMELEVEL.NIGHTMARE:
			case GAMELEVEL.BONUS:
				
				m_swipeUpCount = -1;
				m_tapCount = 1;
				// A 45-frame wait (≈1.36 s); ShowUp then sends the golden daikon back at speed 2
				// instead of 1.5.
				m_goBackTime = 45;
				m_goBackTime /= 33f;
				break;
			}
			m_cAnim.Init(transform, m_renderer, m_goldernDaikonSprites, ROLECTRLCODE.m_goldernDaikonCodes, 1, 1, 1, 1, 1, 1);
			break;
			
		case ROLETYPE.CARROT:

			switch (Global.m_gameLevel)
			{
			case GAMELEVEL.TRAINING:
				break;
				
			case GAMELEVEL.BEGINNER:
			case GAMELEVEL.EASY:
			case GAMELEVEL.NORMAL:
			case GAMELEVEL.HARD:
			case GAMELEVEL.NIGHTMARE:
			case GAMELEVEL.BONUS:
				
				m_swipeUpCount = 1;
				m_tapCount = 1;
				m_goBackTime = m_goBackTimes[Global.m_gameLevel];
				// Keeps two thirds of the level time as a float: 90 becomes 90-30 = 60 frames,
				// about 1.82 s.
				m_goBackTime = m_goBackTime - (m_goBackTime / 3);
				m_goBackTime /= 33f;
				break;
			}
			m_cAnim.Init(transform, m_renderer, m_carrotSprites, ROLECTRLCODE.m_carrotCodes, 1, 1, 1, 1, 1, 1);
			break;
			
		case ROLETYPE.CARROTKING: // glove carrot

			switch (Global.m_gameLevel)
			{
			case GAMELEVEL.TRAINING:
				break;
				
			case GAMELEVEL.BEGINNER:
			case GAMELEVEL.EASY:
			case GAMELEVEL.NORMAL:
			case GAMELEVEL.HARD:
			case GAMELEVEL.NIGHTMARE:
			case GAMELEVEL.BONUS:
				
				m_swipeUpCount = 2;
				m_tapCount = 1;
				m_goBackTime = m_goBackTimes[Global.m_gameLevel];
				m_goBackTime = m_goBackTime - (m_goBackTime / 3);
				m_goBackTime /= 33f;
				break;
			}
			m_cAnim.Init(transform, m_renderer, m_carrotKingSprites, ROLECTRLCODE.m_carrotKingCodes, 1, 1, 1, 1, 1, 1);
			break;
			
		case ROLETYPE.GOLDENMOLE:

			switch (Global.m_gameLevel)
			{
			case GAMELEVEL.TRAINING:
				break;
				
			case GAMELEVEL.BEGINNER:
			case GAMELEVEL.EASY:
			case GAMELEVEL.NORMAL:
			case GAMELEVEL.HARD:
			case GAMELEVEL.NIGHTMARE:
			case GAMELEVEL.BONUS:
				
				m_swipeUpCount = -1;
				m_tapCount = 1;
				// The golden mole waits only 20 frames, about 0.61 s.
				m_goBackTime = 20;
				m_goBackTime /= 33f;
				break;
			}
			m_cAnim.Init(transform, m_renderer, m_goldernMoleSprites, ROLECTRLCODE.m_goldernMoleCodes, 1, 1, 1, 1, 1, 1);
			break;
		}
	}

	/// <summary>
	/// Only the phase is restarted; the delay it counts down comes from GetTypeData or from a
	/// caller such as GoBack.
	/// </summary>
	public void StartShowUp()
	{
		m_bShowUp = true;
		m_bShowUpComplete = false;
		m_bShowUpComplete2 = false;

		m_showUpBranch = 0;
	}

	public void EndShowUp()
	{
		m_bShowUp = false;
	}

	void ShowUp()
	{
		if (m_bShowUp == false)
		{
			return;
		}
		
		switch (m_showUpBranch)
		{
		case 0:
			
			m_showUpDelay -= Time.deltaTime;
			if (m_showUpDelay <= 0)
			{
				// Animation 0 starts only once the delay has run out.
				m_cAnim.Start(0);
				
				m_showUpBranch = 1;				
			}
			
			break;
		case 1:
			
			// Rises at 1.5 units per second and clamps at show height; from 0.02 to 0.62 this
			// takes 0.4 s.
			m_cAnim.m_initPos.y += m_showUpSpeed * Time.deltaTime;
			
			if (m_cAnim.m_initPos.y >= m_roleShowY)
			{
				m_cAnim.m_initPos.y = m_roleShowY;
				
				m_bShowUpComplete = true;
				m_bShowUpComplete2 = true;

				// Roles with a zero go-back time end ShowUp at show height, and nothing in this
				// phase sends them back.
				if (m_goBackTime > 0)
				{
					m_showUpBranch = 2;
				}
				else
				{
					EndShowUp();
				}
			}
			break;
		case 2:
			
			m_goBackTime -= Time.deltaTime;
			if (m_goBackTime <= 0)
			{
				if (m_roleType == ROLETYPE.GOLDENDAIKON)
				{
					StartGoBack(2f);
				}
				else
				{
					StartGoBack();
				}
				
				// The flags are cleared so the role no longer counts as fully up while it sinks.
				m_bShowUpComplete = false;
				m_bShowUpComplete2 = false;
				
				EndShowUp();
			}
			break;
		}
	}

	public void StartGoBack(float speed = 1.5f)
	{
		m_bShowUp = false;
		m_bGoBack = true;
		m_goBackSpeed = speed;
	}

	public void EndGoBack()
	{
		m_bGoBack = false;
	}

	void GoBack()
	{
		if (m_bGoBack == false)
		{
			return;
		}

		m_cAnim.m_initPos.y -= m_goBackSpeed * Time.deltaTime;
		
		if (m_cAnim.m_initPos.y <= m_roleHideY)
		{
			m_cAnim.m_initPos.y = m_roleHideY;

			// The type is saved first because Reset sets m_roleType to EMPTY.
			int prev_roleType = m_roleType;
			
			Reset();
			
			// A sunk daikon, king daikon, carrot or carrot king comes back as a mole in the same
			// hole, after 10 frames (≈0.30 s) instead of the random delay that GetTypeData just
			// set.
			if (prev_roleType == ROLETYPE.DAIKON || prev_roleType == ROLETYPE.DAIKONKING || prev_roleType == ROLETYPE.CARROT || prev_roleType == ROLETYPE.CARROTKING)
			{
				SetRoleType(ROLETYPE.MOLE);
				m_showUpDelay = 10 / 33f;
			}
		}
	}

	public void StartPullOut()
	{
		// Rise and retreat are cancelled so only PullOut moves the role from now on; a shake may
		// still be running.
		m_bShowUp = false;
		m_bGoBack = false;
		
		m_bPullOut = true;
	}

	public void EndPullOut()
	{
		m_bPullOut = false;
	}

	void PullOut()
	{
		if (m_bPullOut == false)
		{
			return;
		}

		// Climbs at 2 units per second to pull height, then stops there without resetting the
		// hole.
		m_cAnim.m_initPos.y += m_pullOutSpeed * Time.deltaTime;
		
		if (m_cAnim.m_initPos.y >= m_rolePullY)
		{
			m_cAnim.m_initPos.y = m_rolePullY;
			
			EndPullOut();
		}
	}

	public void StartShake(int delay = 0)
	{
		// A call made while a shake is running is ignored rather than restarting it; the delay is
		// in frames (÷33).
		if (m_bShake == false)
		{
			m_bShake = true;
			m_shakeIndex = 0;
			m_shakeDelay = delay / 33f;
			m_shakeBranch = 0;
		}
	}

	public void EndShake()
	{
		m_bShake = false;
		m_cAnim.m_xPosDelta = 0;
	}

	void Shake()
	{
		// X offsets in sixtieths of a unit, one applied about every 1/33 s; the final 0 recentres
		// the role, about 0.21 s in all.
		float[] shake = new float[] { -2, 2, -2, 2, -1, 1, 0 };
		
		if (m_bShake == false)
		{
			return;
		}
		
		switch (m_shakeBranch)
		{
		case 0:
			
			m_shakeDelay -= Time.deltaTime;
			if (m_shakeDelay <= 0)
			{
				// The delay is already at or below 0 here, so the first offset is applied on the
				// next frame.
				m_shakeBranch = 1;
			}
			
			break;
		case 1:
			
			m_shakeDelay -= Time.deltaTime;
			if (m_shakeDelay <= 0)
			{
				m_shakeDelay = 1/33f;
				
				m_cAnim.m_xPosDelta = shake[m_shakeIndex] / 60;
				
				++m_shakeIndex;
				if (m_shakeIndex == shake.Length)
				{
					EndShake();
				}
			}
			
			break;
		}
	}

	public void StartAdjustCollider()
	{
		m_bAdjustCollider = true;
	}

	public void EndAdjustCollider()
	{
		m_bAdjustCollider = false;
	}

	void AdjustCollider()
	{
		if (m_bAdjustCollider == false)
		{
			return;
		}
		
		// How far the role sits above hide height, clamped to 0..h.
		float y = m_cAnim.m_initPos.y - m_roleHideY;
		if (y < 0)
		{
			y = 0;
		}
		else if (y > m_renderer.bounds.size.y)
		{
			y = m_renderer.bounds.size.y;
		}
		
		float height = m_renderer.bounds.size.y / 2 - y/2;

		// With size y and centre h/2-y/2, the box spans local y from h/2-y to h/2: its top stays
		// fixed and it grows downward as the role rises. For example, with h=0.8 and y=0.6 the box
		// is 0.6 tall and centred at 0.1.
		m_collider.size = new Vector2(m_renderer.bounds.size.x, y);
		m_collider.center = new Vector2(0, height);
	}

	// C#: Called from GameObject::SendMessage() and GameObject::BroadcastMessage(), each of the scripts on the receiving GameObject.
	// receive message.
	void OnObjectTouch(Vector3 touchData)
	{
		// The touch carries its position in x and y and its kind in z; any rejection below clears
		// m_touchSwipeDir to -1.
		Debug.Log("Hole="+m_holeNo+", OnObjectTouch().touchData="+touchData);
		
		if (Global.m_bPause == true || Global.m_bHalt == true || Global.m_bGameOver == true)
		{
			m_touchSwipeDir = -1;

			return;
		}

		// Touches on an empty hole or on a sinking role are ignored.
		if (m_roleType == ROLETYPE.EMPTY || m_bGoBack == true)
		{
			m_touchSwipeDir = -1;

			return;
		}

		// In training a touch counts only once the role is fully up.
		if (Global.m_gameLevel == GAMELEVEL.TRAINING && m_bShowUpComplete == false)
		{
			m_touchSwipeDir = -1;

			return;
		}

		// The z value is truncated to an int, matching SwipeDir (0 tap, 1 up).
		m_touchSwipeDir = (int)touchData.z;
		m_touchPos.x = touchData.x;
		m_touchPos.y = touchData.y;
	}
}
