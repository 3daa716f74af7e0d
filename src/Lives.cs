/*
 * Shows the lives sprite for an index and plays a short pop that steps the scale from 1.6 back to
 * 1. The pop ignores pause, and an out-of-range index changes nothing.
 */
using UnityEngine;


public class Lives : MonoBehaviour
{
	public Sprite[] m_spriteLives;

	private SpriteRenderer m_renderer;
	
	private bool m_bEffect = false;
	
	private int m_effectIndex = 0;
	
	private float m_effectDelay;

	void Start()
	{
		m_renderer = GetComponent<SpriteRenderer>();
	}

	void Update()
	{
		Effect();
	}

	public void SetLiveSprite(int liveIdx)
	{
		if (liveIdx < 0 || liveIdx >= m_spriteLives.Length)
		{
			return;
		}
		
		m_renderer.sprite = m_spriteLives[liveIdx];
		
		StartEffect();
	}

	public void StartEffect()
	{
		m_bEffect = true;
		m_effectIndex = 0;
		m_effectDelay = 0;
	}

	public void EndEffect()
	{
		m_bEffect = false;
	}

	void Effect()
	{
		float[] data = new float[]{ 1.6f, 1.4f, 1.3f, 1.2f, 1.1f, 1, 1.1f, 1.2f, 1.1f, 1 };
		
		if (m_bEffect == false)
		{
			return;
		}
		
		m_effectDelay -= Time.deltaTime;
		if (m_effectDelay <= 0)
		{
			// Ten steps about 1/33 s apart, roughly 0.3 s in all, ending at scale 1.
			m_effectDelay = 1/33f;
			
			transform.localScale = new Vector3(data[m_effectIndex], data[m_effectIndex], data[m_effectIndex]);
			
			++m_effectIndex;
			if (m_effectIndex == data.Length)
			{
				EndEffect();
			}
		}
	}
}
