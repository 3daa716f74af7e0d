/*
 * Plays the coming-soon animation at half scale using ROLECTRLCODE.m_comingSoonCodes. m_bShowUp
 * stays true from StartShowUp until the animation stops playing.
 */
using UnityEngine;

public class ComingSoon : MonoBehaviour {

	CodeAnimation m_cAnim = new CodeAnimation();
	
	public Sprite[]				m_comingSoonSprites;
	
	[HideInInspector]
	public bool					m_bShowUp = false;	//是否正在上升狀態

	void Start()
	{
		m_cAnim.Init(transform, GetComponent<SpriteRenderer>(), m_comingSoonSprites, ROLECTRLCODE.m_comingSoonCodes, 0.5f, 0.5f);
		m_cAnim.SyncPosition();
	}
	
	void Update()
	{
		ShowUp();
		
		m_cAnim.UpdateSprite();
	}
	
	public void StartShowUp()
	{
		m_bShowUp = true;
		m_cAnim.Start();
	}
	
	public void EndShowUp()
	{
		m_bShowUp = false;
	}

	/** 上升動畫*/
	private void ShowUp()
	{
		if(!m_bShowUp)
			return;

		//　是否播放已經播放結束，播放完再跳出來
		if(!m_cAnim.m_bPlaying)
			EndShowUp();
	}
}
