/*
 * Plays the board-strike effect. StartShow shows the sprite, starts the triangle earthquake and
 * plays the scratch sound. Then, on each unpaused frame, Show flickers the white screen until a
 * short timer runs out, and EndShow hides everything again. Pause or halt freezes both timers.
 */
using UnityEngine;

//盤面をぶったたく爪
public class Scratch : MonoBehaviour {
	SpriteRenderer m_renderer;
	public TriangleEffect m_triangleEffect;
	public WhiteScreen m_whiteScreen;
	[HideInInspector]
	public bool		m_bShow;
	int m_branch;
	float m_delay;
	float m_time;
	public SoundEffects m_soundEffects;
	
	// Use this for initialization
	void Start () {
		m_renderer = GetComponent<SpriteRenderer>();
		m_renderer.enabled = false;
	}
	public void Reset() {
		EndShow();
	}
	// Update is called once per frame
	void Update () {
		if( Global.m_bPause || Global.m_bHalt )return;
		Show();
	}
	public void StartShow() {
		m_bShow = true;
		m_renderer.enabled = true;
		m_triangleEffect.StartEarthquake();
		m_soundEffects.Play_Scratch();
		m_branch = 0;
		m_time = 0;
		// The effect runs about 0.27 s in all. Because m_time starts at 0, the first flash comes
		// on the first frame, and later flashes come roughly every 0.06 s.
		m_delay = 0.3f/1.1f;
	}
	public void EndShow(){
		m_bShow = false;
		m_renderer.enabled = false;
		m_whiteScreen.Disable();
		m_triangleEffect.EndEarthquake();
	}
	void Show() {
		if( m_bShow == false )return;
		switch( m_branch ){
		case 0:
			m_time -= Time.deltaTime;
			if( m_time <= 0 ){
				m_whiteScreen.Enable(153f,79);					//激しく白く
				m_branch = 1;
			}
			break;
		case 1:
			// Each flash lasts one frame: this branch turns it off on the next frame and arms the
			// gap before the next flash.
			m_time = (1.0f/15.0f)/1.1f;
			m_whiteScreen.Disable();
			m_branch = 0;
			break;
		}
		m_delay -= Time.deltaTime;
		if( m_delay <= 0 )EndShow();
	}
}
