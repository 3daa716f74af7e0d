/*
 * Drives a sprite that crosses the screen horizontally at random heights, looping until Reset.
 * Update runs the Fly state machine and then m_cAnim.UpdateSprite. Branch 0 places the sprite just
 * past one edge and starts the matching animation. Branch 1 waits a random delay. Branch 2 moves
 * m_cAnim.m_initPos until the opposite bound, then hides the sprite and returns to branch 0. Start
 * must run before StartFly so the bounds are set.
 */
using System;
using UnityEngine;

public class Butterfly : MonoBehaviour {

	public Sprite[] m_butterflySprites;

	private SpriteRenderer m_renderer = null;
	private CodeAnimation m_cAnim = new CodeAnimation();

	private float m_flySpeed = 0.4f;

	private bool m_bFly = false;
	private int m_flyBranch = 0;
	private float m_flyDelay = 0;
	private float m_flyYDelta = 0;

	private int m_flyDir = 0;

	private float m_flyBoundLeftX = 0;
	private float m_flyBoundRightX = 0;

	private Vector3 m_screenWorldRange = Vector3.zero;

	// Use this for initialization
	void Start () {
		m_screenWorldRange = Global.GetScreenWorldRange();

		m_renderer = GetComponent<SpriteRenderer>();
		m_cAnim.Init(transform, m_renderer, m_butterflySprites, ROLECTRLCODE.m_butterflyCodes, 1f, 1f, 1f, 1f, 1f, 1f);

		// The bounds lie half a sprite width beyond ±m_screenWorldRange.x, so the sprite enters
		// and leaves fully outside that range.
		m_flyBoundLeftX = -m_screenWorldRange.x - m_renderer.bounds.size.x / 2;
		m_flyBoundRightX = m_screenWorldRange.x + m_renderer.bounds.size.x / 2;
	}

	public void Reset()
	{
		m_bFly = false;
		m_cAnim.StopAndHide();
	}

	// Update is called once per frame
	void Update () {

		Fly();
		m_cAnim.UpdateSprite();
	}

	public void StartFly()
	{
		m_bFly = true;
		m_flyBranch = 0;
	}

	private void Fly()
	{
		if(!m_bFly)
		{
			return;
		}

		switch(m_flyBranch)
		{
			case 0:

				m_flyDelay = UnityEngine.Random.Range(50, 150) * GAMEDEFINE.TIMESCALE;

				float x = 0;

				if(UnityEngine.Random.Range(0, 100) >= 50)
				{
					m_flyDir = 1;	// 0=right to left, 1=left to right

					x = m_flyBoundLeftX;
					m_cAnim.Start(1);
				}
				else
				{
					m_flyDir = 0;

					x = m_flyBoundRightX;
					m_cAnim.Start(0);
				}

				// y is drawn from 0 to two thirds of m_screenWorldRange.y and then negated half
				// the time; with a range of 3 this gives a height between -2 and 2.
				float y = m_screenWorldRange.y - m_screenWorldRange.y / 3;
	            y = UnityEngine.Random.Range(0, y);

	            if(UnityEngine.Random.Range(0, 100) >= 50)
				{
					y *= (-1);
	            }

				transform.position = new Vector3(x, y, 0);
				m_cAnim.SyncPosition();

				m_flyBranch = 1;

				break;

			case 1:

				if((m_flyDelay -= Time.deltaTime) <= 0)
				{
					m_flyBranch = 2;
				}

				break;

			case 2:

				// The delay has already run out in branch 1, so the first frame here rolls a drift
				// at once. After that a new drift of down, none or up is picked every 10 to 14
				// TIMESCALE units.
				if((m_flyDelay -= Time.deltaTime) <= 0)
				{
					m_flyDelay = UnityEngine.Random.Range(10, 15) * GAMEDEFINE.TIMESCALE;

					switch(UnityEngine.Random.Range(0, 100) % 3)
					{
						case 0: m_flyYDelta = (-1) * UnityEngine.Random.Range(0.25f, 0.35f); break;
						case 1: m_flyYDelta = 0; break;
						case 2: m_flyYDelta = UnityEngine.Random.Range(0.25f, 0.35f); break;
					}
				}

				if(m_flyDir == 1)
				{
					x = m_cAnim.m_initPos.x + m_flySpeed * Time.deltaTime;

					if(x >= m_flyBoundRightX)
					{
						m_cAnim.StopAndHide();
						m_flyBranch = 0;
					}
					else
					{
						m_cAnim.m_initPos.x = x;

					}
				}
				else
				{
					x = m_cAnim.m_initPos.x - m_flySpeed * Time.deltaTime;

					if(x <= m_flyBoundLeftX)
					{
						m_cAnim.StopAndHide();
						m_flyBranch = 0;
					}
					else
					{
						m_cAnim.m_initPos.x = x;

					}
				}

				m_cAnim.m_initPos.y = m_cAnim.m_initPos.y + m_flyYDelta * Time.deltaTime;

				break;
		}
	}
}
