/*
 * Shows the player through a CodeAnimation and can jitter it by writing offsets into the
 * animation's position deltas. Update runs Shake before UpdateSprite, so each new offset is drawn
 * in the same frame.
 */
using UnityEngine;

public class Player : MonoBehaviour {

	// label numbers of ROLECTRLCODE.m_playerCodes
	public enum Anim { TAP = 3, SWIPEUP, WITHGLOVE, SWIPEUPDAMAGED, DAMAGED2, BITEHURT, WITHGLOVEBITEHURT }

	public Sprite[] m_playerSprites;
	
	private bool 	m_bShake;
	private int		m_shakeIndex;
	private float 	m_shakeDelay;
	
	[HideInInspector]
	public CodeAnimation m_cAnim = new CodeAnimation();
	
	// Use this for initialization
	void Start () {
		
		// Code animation
		m_cAnim.Init(transform, GetComponent<SpriteRenderer>(), m_playerSprites, ROLECTRLCODE.m_playerCodes);
		
	}
	
	public void Reset()
	{
		m_bShake = false;
		
		m_cAnim.StopAndHide();
		
	}
	
	// Update is called once per frame
	void Update () {
		
		Shake();
		
		m_cAnim.UpdateSprite();
		
	}
	
	public void SetPosition(Vector3 pos)
	{
		// Set
		transform.position = pos; 
		
		m_cAnim.SyncPosition();
	}
	
	public void StartShake()
	{ 
		m_bShake = true;
		// m_shakeIndex is not reset, so a new shake continues the pattern where the last one
		// stopped.
		m_shakeDelay = 0f;
	}
	
	public void EndShake()
	{
		m_bShake = false;
		
		m_cAnim.m_xPosDelta = 0f;
		m_cAnim.m_yPosDelta = 0f;
	}
	
	private void Shake()
	{
		// Every 1/33 s the offset steps through (−2,−2), (2,2), (2,−2), (−2,2), divided by 60
		// (about 0.033 units), and loops until EndShake zeroes it.
		float[] deltaX = {-2f, +2f, +2f, -2f};
		float[] deltaY = {-2f, +2f, -2f, +2f};
		
		if( m_bShake == false ) { return; }
		
		if( (m_shakeDelay -= Time.deltaTime) <= 0f )
		{
			m_shakeDelay = 1f/33f;
			
			m_cAnim.m_xPosDelta =  deltaX[m_shakeIndex] / 60f;
			m_cAnim.m_yPosDelta =  deltaY[m_shakeIndex] / 60f;
			
			m_shakeIndex++;
			if( m_shakeIndex == deltaX.Length ) { m_shakeIndex = 0; }
		}
	}
}
