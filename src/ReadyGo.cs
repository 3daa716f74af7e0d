/*
 * Plays the two-word "Ready" then "GO!" intro. StartShowUp shows the first word at scale 1.3 and
 * plays its sound. ShowUp then jitters the word around the origin for one second, swaps to the
 * second word, zooms it to 3.5 and back to 1, and fades it out. m_branch holds the phase, and the
 * sequence freezes while Global.m_bPause or Global.m_bHalt is set because Update returns early.
 */
using UnityEngine;

public class ReadyGo : MonoBehaviour {

	public Sprite[] m_spriteWords;
	
	private SpriteRenderer	m_renderer;
	
	[HideInInspector]
	public bool 			m_bShowUp;
	
	private int 			m_branch;
	
	private float 			m_alpha;
	private float 			m_scale;
	private float 			m_time;
	
	public SoundEffects		m_soundEffects;
	
	// Use this for initialization
	void Start () {
	
		m_renderer = GetComponent<SpriteRenderer>();
		
		// The renderer is fetched first because EndShowUp disables it; the words stay hidden until
		// StartShowUp.
		EndShowUp();
	
	}
	
	public void Reset()
	{
		EndShowUp();
	}
	
	// Update is called once per frame
	void Update () {
		
		if(Global.m_bPause == true || Global.m_bHalt == true) { return; }
		
		ShowUp();
	
	}
	
	public void StartShowUp()
	{
		m_bShowUp = true;
		m_branch = 0;
		
		m_alpha = 1f;
		m_scale = 1.3f;
		
		m_time = 1.0f;
		
		m_renderer.enabled = true;
		
		m_renderer.color = new Color(1f, 1f, 1f, m_alpha);
		transform.position = new Vector3(0f, 0f, 0f);
		transform.localScale = new Vector3(m_scale, m_scale, m_scale);
		
		m_renderer.sprite = m_spriteWords[0]; // Ready
		
		// SoundEffect
		m_soundEffects.Play_Ready();
	}
	
	public void EndShowUp()
	{
		m_bShowUp = false;
	
		m_renderer.enabled = false;
	}
	
	private void ShowUp()
	{
		
		if(m_bShowUp == false) { return; }
		
		switch(m_branch)
		{
			case 0:
			
				// Random.Range with ints excludes the max, so 0–99 split at 50 gives an even
				// chance for each sign.
				float ajustX = (Random.Range(0, 100) >= 50) ? 1f : -1f;
				float ajustY = (Random.Range(0, 100) >= 50) ? 1f : -1f;
				
				// Remainders 0 and 1 (67 of 100 values) give a small 0.02–0.05 offset; the other
				// 33 give a 0.2–0.3 jolt.
				if(Random.Range(0, 100)%3 < 2)
				{
					transform.position = new Vector3(0f + Random.Range(0.02f, 0.05f)*ajustX , 0f + Random.Range(0.02f, 0.05f)*ajustY, 0f);
				}
				else
				{
					transform.position = new Vector3(0f + Random.Range(0.2f, 0.3f)*ajustX , 0f + Random.Range(0.2f, 0.3f)*ajustY, 0f);
				}
				
				
				if( (m_time -= Time.deltaTime) <= 0f )
				{
					transform.position = new Vector3(0f, 0f, 0f);
					m_scale = 1f;
					
					m_renderer.sprite = m_spriteWords[1];  // GO!

					// SoundEffect
					m_soundEffects.Play_Go();
					
					m_branch = 1;
				}
				break;
				
			case 1:
				// Growing at 9/s from 1 to 3.5 takes about 0.28 s; shrinking back at 8/s takes
				// about 0.31 s.
				m_scale += 9f * Time.deltaTime;

				if(m_scale >= 3.5f) { m_scale = 3.5f; m_branch = 2; }
				break;
				
			case 2:
				m_scale -= 8f * Time.deltaTime;

				if(m_scale <= 1f) { m_scale = 1f; m_branch = 3; }
				break;
				
			case 3:
				// Fading at 5/s empties the alpha in 0.2 s, then EndShowUp hides the renderer.
				m_alpha -= 5f * Time.deltaTime;

				if(m_alpha <= 0f) { m_alpha = 0f; EndShowUp(); }
				break;
		}

		m_renderer.color = new Color(1f, 1f, 1f, m_alpha);
		transform.localScale = new Vector3(m_scale, m_scale, m_scale);
	}
}
