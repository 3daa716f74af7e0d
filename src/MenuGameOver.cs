/*
 * Shows the game-over overlay: a title, a Replay item and a Main item, each a code-animated
 * sprite, over a darkened screen. StartMenu starts the entry animations, and Update runs Menu and
 * then advances all three sprites each frame. Taps on the items arrive through SendMessage as
 * OnButtonPressed (1 for Replay, 2 for Main). Menu then plays a confirm animation and sound, waits
 * briefly, and either closes the overlay (Replay) or loads the Title scene (Main). m_menuBranch
 * moves 0 → 1 → 2 through these phases.
 */
using UnityEngine;

public class MenuGameOver : MonoBehaviour {

	public Sprite[] 	m_gameOverSprites;
	public Sprite[] 	m_replaySprites;
	public Sprite[] 	m_mainSprites;
	
	public DarkScreen 	m_darkScreen;
	public SoundEffects m_soundEffects;
	
	private GameObject 	m_goGameOver;
	private GameObject 	m_goReplay;
	private GameObject 	m_goMain;
	private BoxCollider2D 	m_colliderReplay;
	private BoxCollider2D 	m_colliderMain;
	
	private CodeAnimation m_caGameOver = new CodeAnimation();
	private CodeAnimation m_caReplay = new CodeAnimation();
	private CodeAnimation m_caMain = new CodeAnimation();
	
	[HideInInspector]
	public bool 		m_bMenu;
	private int			m_menuBranch;
	private int 		m_menuButtonNo; // 0:Non, 1:Replay, 2:Main
	/// <summary>
	/// Countdown in seconds for branch 2, measured from the moment a button is accepted.
	/// </summary>
	private float 		m_menuDelay;

	// Use this for initialization
	void Start () {
	
		m_goGameOver = transform.Find("GameOver").gameObject;
		if( m_goGameOver != null )
		{
			m_caGameOver.Init(m_goGameOver.transform, m_goGameOver.GetComponent<SpriteRenderer>(), m_gameOverSprites, ROLECTRLCODE.m_menuTitleCodes, 1f, 1f, 1f, 1f, 1f, 1f);
			m_caGameOver.SyncPosition();
		}
		
		m_goReplay = transform.Find("Replay").gameObject;
		if( m_goReplay != null )
		{
			SpriteRenderer spriteRenderer = m_goReplay.GetComponent<SpriteRenderer>();
			m_caReplay.Init(m_goReplay.transform, spriteRenderer, m_replaySprites, ROLECTRLCODE.m_menuItem01Codes, 1f, 1f, 1f, 1f, 1f, 1f);
			m_caReplay.SyncPosition();
			
			m_colliderReplay = m_goReplay.GetComponent<BoxCollider2D>();
			// Collider sized to the sprite's rendered bounds so taps match the visible image; it
			// stays off until the entry animation ends.
			m_colliderReplay.size = new Vector2(spriteRenderer.bounds.size.x, spriteRenderer.bounds.size.y);
			m_colliderReplay.enabled = false;
		}
		
		m_goMain = transform.Find("Main").gameObject;
		if( m_goMain != null )
		{
			SpriteRenderer spriteRenderer = m_goMain.GetComponent<SpriteRenderer>();
			m_caMain.Init(m_goMain.transform, m_goMain.GetComponent<SpriteRenderer>(), m_mainSprites, ROLECTRLCODE.m_menuItem02Codes, 1f, 1f, 1f, 1f, 1f, 1f);
			m_caMain.SyncPosition();
			
			m_colliderMain = m_goMain.GetComponent<BoxCollider2D>();
			m_colliderMain.size = new Vector2(spriteRenderer.bounds.size.x, spriteRenderer.bounds.size.y);
			m_colliderMain.enabled = false;
		}
		
	}
	
	// Update is called once per frame
	void Update () {
		
		Menu();
		
		m_caGameOver.UpdateSprite();
		m_caReplay.UpdateSprite();
		m_caMain.UpdateSprite();
		
	}

	public void StartMenu()
	{
		m_bMenu = true;
		m_menuBranch = 0;
		m_menuButtonNo = 0;
		
		m_caGameOver.Start();
		m_caReplay.Start();
		m_caMain.Start();
		
		m_darkScreen.Enable(128f);
		
	}	
	
	public void EndMenu()
	{
		m_bMenu = false;

		m_caGameOver.StopAndHide();
		m_caReplay.StopAndHide();
		m_caMain.StopAndHide();
		
		m_colliderReplay.enabled = false;
		m_colliderMain.enabled = false;
		
		m_darkScreen.Disable();
	
	}
	
	private void Menu()
	{
		
		if( m_bMenu == false ) { return; }
		
		switch(m_menuBranch)
		{
			case 0:
				// Only the Main item's animation is checked, so its entry animation gates both
				// colliders.
				if( m_caMain.m_bPlaying == false )
				{
					m_colliderReplay.enabled = true;
					m_colliderMain.enabled = true;
					
					m_menuBranch = 1;
				}
				break;
			
			case 1:
				if( m_menuButtonNo != 0 )
				{
					// 0.2 / 1.1 ≈ 0.18 s, long enough for the pressed item's animation to show
					// before the menu acts.
					m_menuDelay = 0.2f / 1.1f;
					
					switch(m_menuButtonNo)
					{
						case 1:
							m_caReplay.Start(1);
							break;
						case 2:
							m_caMain.Start(1);
							break;
					}
					
					m_soundEffects.Play_ButtonConfirmed();
					
					m_menuBranch = 2;
				}
				break;

			case 2:
				
				// Decrements and tests in one step; at 60 fps the 0.18 s delay lasts about 11
				// frames.
				if( (m_menuDelay -= Time.deltaTime) <= 0f )
				{
					switch(m_menuButtonNo)
					{
						case 1:
							// EndMenu clears m_bMenu, so Menu returns early from the next frame
							// and this branch does not repeat.
							EndMenu();
							break;
						case 2:
							Application.LoadLevel("Title");
							break;
					}	
				}
				break;
				
		}
	
	}
	
	private void OnButtonPressed(int buttonNo)
	{
		Debug.Log("MenuGameOver-ButtonPressed=" + buttonNo);
		// Stored for branch 1 to act on; only 1 (Replay) and 2 (Main) lead to an action.
		m_menuButtonNo = buttonNo;
	}
	
}
