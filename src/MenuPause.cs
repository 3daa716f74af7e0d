/*
 * Shows the pause overlay: a title, a Resume item and a Main item, each a code-animated sprite,
 * over a darkened screen. StartMenu starts their entry animations, and Update runs Menu and then
 * advances all three sprites every frame. Taps reach OnButtonPressed through SendMessage (1 for
 * Resume, 2 for Main). Menu then plays a confirm animation and sound, waits a short delay, and
 * either closes the overlay (Resume) or loads the Title scene (Main). m_menuBranch moves 0 → 1 → 2
 * through these phases.
 */
using UnityEngine;

public class MenuPause : MonoBehaviour {

	public Sprite[] 	m_pauseSprites;
	public Sprite[] 	m_resumeSprites;
	public Sprite[] 	m_mainSprites;
	public DarkScreen 	m_darkScreen;
	public SoundEffects m_soundEffects;

	private GameObject 	m_goPause;
	private GameObject 	m_goResume;
	private GameObject 	m_goMain;
	private BoxCollider2D 	m_colliderResume;
	private BoxCollider2D 	m_colliderMain;
	
	private CodeAnimation m_caPause = new CodeAnimation();
	private CodeAnimation m_caResume = new CodeAnimation();
	private CodeAnimation m_caMain = new CodeAnimation();
	
	[HideInInspector]
	public bool 		m_bMenu;
	private int			m_menuBranch;
	private int 		m_menuButtonNo; // 0:Non, 1:Resume, 2:Main
	/// <summary>
	/// Seconds left before a confirmed button takes effect; counted down in branch 2.
	/// </summary>
	private float 		m_menuDelay;

	// Use this for initialization
	void Start () {
	
		m_goPause = transform.Find("Pause").gameObject;
		if( m_goPause != null )
		{
			m_caPause.Init(m_goPause.transform, m_goPause.GetComponent<SpriteRenderer>(), m_pauseSprites, ROLECTRLCODE.m_menuTitleCodes, 1f, 1f, 1f, 1f, 1f, 1f);
			m_caPause.SyncPosition();
		}
		
		m_goResume = transform.Find("Resume").gameObject;
		if( m_goResume != null )
		{
			SpriteRenderer spriteRenderer = m_goResume.GetComponent<SpriteRenderer>();
			m_caResume.Init(m_goResume.transform, spriteRenderer, m_resumeSprites, ROLECTRLCODE.m_menuItem01Codes, 1f, 1f, 1f, 1f, 1f, 1f);
			m_caResume.SyncPosition();
			
			m_colliderResume = m_goResume.GetComponent<BoxCollider2D>();
			// Sized to the sprite's rendered bounds so the tap area matches the image; disabled
			// until the entry animation ends.
			m_colliderResume.size = new Vector2(spriteRenderer.bounds.size.x, spriteRenderer.bounds.size.y);
			m_colliderResume.enabled = false;
		}
		
		m_goMain = transform.Find("Main").gameObject;
		if( m_goMain != null )
		{
			SpriteRenderer spriteRenderer = m_goMain.GetComponent<SpriteRenderer>();
			m_caMain.Init(m_goMain.transform, spriteRenderer, m_mainSprites, ROLECTRLCODE.m_menuItem02Codes, 1f, 1f, 1f, 1f, 1f, 1f);
			m_caMain.SyncPosition();
			
			m_colliderMain = m_goMain.GetComponent<BoxCollider2D>();
			m_colliderMain.size = new Vector2(spriteRenderer.bounds.size.x, spriteRenderer.bounds.size.y);
			m_colliderMain.enabled = false;
		}
		
	}
	
	// Update is called once per frame
	void Update () {
		
		Menu();
		
		m_caPause.UpdateSprite();
		m_caResume.UpdateSprite();
		m_caMain.UpdateSprite();
		
	}

	public void StartMenu()
	{
		m_bMenu = true;
		m_menuBranch = 0;
		m_menuButtonNo = 0;
		
		m_caPause.Start();
		m_caResume.Start();
		m_caMain.Start();
		
		m_darkScreen.Enable(128f);
		
	}	
	
	public void EndMenu()
	{
		m_bMenu = false;
		
		m_caPause.StopAndHide();
		m_caResume.StopAndHide();
		m_caMain.StopAndHide();
		
		m_colliderResume.enabled = false;
		m_colliderMain.enabled = false;

		m_darkScreen.Disable();
	
	}
	
	private void Menu()
	{
		
		if( m_bMenu == false ) { return; }
		
		switch(m_menuBranch)
		{
			case 0:
				// Only the Main item's animation gates enabling both colliders, so taps are
				// ignored during entry.
				if( m_caMain.m_bPlaying == false )
				{
					m_colliderResume.enabled = true;
					m_colliderMain.enabled = true;
					
					m_menuBranch = 1;
				}
				break;
			
			case 1:
				if( m_menuButtonNo != 0 )
				{
					// 0.2 / 1.1 ≈ 0.18 s, leaving time for the pressed item's animation and the
					// confirm sound.
					m_menuDelay = 0.2f / 1.1f;
					
					switch(m_menuButtonNo)
					{
						case 1:
							m_caResume.Start(1);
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
				
				// Decrements and tests in one step; at 60 fps this takes about 11 frames.
				if( (m_menuDelay -= Time.deltaTime) <= 0f )
				{
					switch(m_menuButtonNo)
					{
						case 1:
							// EndMenu clears m_bMenu, so this branch stops running from the next
							// frame.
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
		Debug.Log("MenuPause-ButtonPressed=" + buttonNo);
		// Branch 1 reads this; only 1 (Resume) and 2 (Main) lead to an action.
		m_menuButtonNo = buttonNo;
	}
	
}
