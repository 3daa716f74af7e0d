/*
 * Draws integers as rows of digit sprites, one renderer per digit slot, and plays scale effects on
 * them. Show and ShowCurrentSlashMax redraw only when a value changes, using LeftAlign or
 * RightAlign to map each decimal digit to a sprite in m_spriteNumbers. Effect pulses either the
 * icon or the whole object through four scale steps. Effect2 chains that pulse with a half-second
 * pause and a 90° tilt about X, then destroys the object. Awake caches the renderers and the
 * starting scales that the effects return to.
 */
using UnityEngine;

public class Numbers : MonoBehaviour {
	
	public Sprite[]	m_spriteNumbers;
	
	public GameObject[] m_spriteObjects;
	
	public GameObject m_scoreIcon;
	
	private SpriteRenderer[] m_spriteRenderers;
	
	/// <summary>
	/// -1 means nothing has been drawn yet, so the first Show draws even a 0.
	/// </summary>
	private int 	m_lastValue = -1;
	private int 	m_lastCurrentValue = -1;
	private int 	m_lastMaxValue = -1;
	
	
	// Effect
	private bool 	m_bEffect;
	private int		m_effectIndex;
	private float 	m_effectDelay;
	private bool 	m_bEffectIconOnly;
	private Vector3 m_initLocalScale = Vector3.zero;
	private Vector3 m_initIconLocalScale = Vector3.zero;
	
	private bool 	m_bEffect2;
	private float 	m_effect2Angle;
	private int		m_effect2Branch;
	private float 	m_effect2Delay;
	
	/// <summary>
	/// Done in Awake so renderers and base scales are ready even if another component's Start calls
	/// Show.
	/// </summary>
	void Awake()
	{
		m_spriteRenderers = new SpriteRenderer[m_spriteObjects.Length];
		
		for(int i = 0; i < m_spriteObjects.Length; i++) { m_spriteRenderers[i] = m_spriteObjects[i].GetComponent<SpriteRenderer>(); }
		
		m_initLocalScale.x = transform.localScale.x;
		m_initLocalScale.y = transform.localScale.y;
		m_initLocalScale.z = transform.localScale.z;
		
		m_initIconLocalScale.x = m_scoreIcon.transform.localScale.x;
		m_initIconLocalScale.y = m_scoreIcon.transform.localScale.y;
		m_initIconLocalScale.z = m_scoreIcon.transform.localScale.z;
	}
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
		Effect();
		Effect2();
		
	}
	
	// Effect
	public void StartEffect(bool bIconOnly = true)
	{
		// A running pulse is not restarted, and its icon-only mode stays as first set.
		if( m_bEffect == false )
		{
			m_bEffect = true;
			m_effectIndex = 0;
			m_effectDelay = 0f;
			
			m_bEffectIconOnly = bIconOnly;
		}
	}
	
	public void EndEffect()
	{
		m_bEffect = false;
		
		if(m_bEffectIconOnly == true) 
		{ m_scoreIcon.transform.localScale = new Vector3(m_initIconLocalScale.x, m_initIconLocalScale.y, m_initIconLocalScale.z); }
		else
		{ transform.localScale = new Vector3(m_initLocalScale.x, m_initLocalScale.y, m_initLocalScale.z); }
	}
	
	private void Effect()
	{
		// Four steps about 1/33 s apart: ×1.4, ×1.0, ×1.2, ×1.0 of the base scale, about 0.12 s in
		// all, then EndEffect restores the base.
		float[] scales = {1.4f, 1.0f, 1.2f, 1.0f};
		
		if(m_bEffect == false) { return; }
		
		if( (m_effectDelay -= Time.deltaTime) <= 0f )
		{
			m_effectDelay = 1f / 33f;
			
			if(m_bEffectIconOnly == true) 
			{ 
				m_scoreIcon.transform.localScale = new Vector3(m_initIconLocalScale.x * scales[m_effectIndex], m_initIconLocalScale.y * scales[m_effectIndex], m_initIconLocalScale.z * scales[m_effectIndex]);
			}
			else
			{
				// The whole-object mode adds a further ×1.2, giving 1.68, 1.2, 1.44 and 1.2 times
				// the base scale.
				transform.localScale = new Vector3(m_initLocalScale.x * scales[m_effectIndex] * 1.2f, m_initLocalScale.y * scales[m_effectIndex] * 1.2f, m_initLocalScale.z * scales[m_effectIndex] * 1.2f);
			}
			
			m_effectIndex++;
			
			// Because m_effectDelay starts at 0, the first step is applied on the first frame.
			if(m_effectIndex == scales.Length) { EndEffect(); }
		}
	}
	
	public void StartEffect2()
	{
		m_bEffect2 = true;
		m_effect2Branch = 0;
		
		StartEffect(false);
		
	}
	
	public void EndEffect2()
	{
		m_bEffect2 = false;
		
		Object.Destroy(this.gameObject);
	
	}
	
	private void Effect2()
	{
		if( m_bEffect2 == false ) { return; }
		
		switch(m_effect2Branch)
		{
			case 0:
				// Waits for the pulse from StartEffect2; if a pulse was already running, that call
				// was ignored and this may be an icon-only pulse.
				if(m_bEffect == false) 
				{
					m_effect2Delay = 0.5f;
					m_effect2Branch = 1; 
				}
				break;
			case 1:
				if( (m_effect2Delay -= Time.deltaTime) <= 0f )
				{
					m_effect2Angle = 0f;
					m_effect2Branch = 2; 
				}
				break;
			case 2:
				// At 270°/s the tilt reaches 90° in 1/3 s; the clamp makes the equality test below
				// exact.
				m_effect2Angle += 270f * Time.deltaTime;
				if( m_effect2Angle >= 90f ) { m_effect2Angle = 90f; }
				
				transform.localRotation = Quaternion.Euler(m_effect2Angle, 0f, 0f); 

				if( m_effect2Angle == 90f ) { EndEffect2(); }
				break;
		}
	
	
	}
	
	public void Show(int value, int maxDigit = 8, bool bLeftAlign = true, int effectNo = 0)
	{
		if(m_lastValue != value)
		{
			m_lastValue = value;
			
			if(bLeftAlign == true) { LeftAlign(value, maxDigit, 0); } else { RightAlign(value, maxDigit, 0); }
		}
		
		// Every call with a nonzero value starts an effect, even when the value is unchanged; 0
		// never does.
		if(value != 0)
		{
			switch(effectNo)
			{
				case 0:
					StartEffect();
					break;
				case 1:
					StartEffect2();
					break;
			}
		}
		
	}
	
	public void ShowCurrentSlashMax(int currentValue, int maxValue)
	{
		
		Debug.Log("currentValue=" + currentValue + ", maxValue=" + maxValue);
		
		if(m_lastCurrentValue != currentValue)
		{
			m_lastCurrentValue = currentValue;
			
			// The current value fills slots 0–1 right-aligned and the max fills slots 2–3
			// left-aligned: 5 and 12 draw as " 5" and "12".
			RightAlign(currentValue, 2, 0); // spriteRenderer[0], [1]
		}
		
		if(m_lastMaxValue != maxValue)
		{
			m_lastMaxValue = maxValue;
			
			LeftAlign(maxValue, 2, 2); // spriteRenderer[2], [3]
		}
		
	}
	
	// LeftAlign
	private void LeftAlign(int value, int maxDigit, int rendererIndex)
	{
		
		string strValue = value.ToString();
		
		// Not allowed
		if(rendererIndex >= m_spriteRenderers.Length) { return; }
		
		// Values with more digits than the slots left or than maxDigit are not drawn at all.
		if(strValue.Length > m_spriteRenderers.Length-rendererIndex) { return; }
		
		if(strValue.Length > maxDigit) { return; }
		
		// Digits fill the first slots and the rest are cleared: 42 with maxDigit 4 gives 4, 2,
		// empty, empty.
		for(int i = 0; i < maxDigit; i++)
		{
			if(i >= strValue.Length) { m_spriteRenderers[rendererIndex+i].sprite = null; }
			else { m_spriteRenderers[rendererIndex+i].sprite = m_spriteNumbers[IntParse(strValue[i])]; }
		}
	}
	
	// RightAlign
	private void RightAlign(int value, int maxDigit, int rendererIndex)
	{
		
		string strValue = value.ToString();
		
		// Not allowed
		if(rendererIndex >= m_spriteRenderers.Length) { return; }
		
		if(strValue.Length > m_spriteRenderers.Length-rendererIndex) { return; }
		
		if(strValue.Length > maxDigit) { return; }
		
		// j walks the digits from the last while i walks the slots from the right: 42 with
		// maxDigit 4 gives empty, empty, 4, 2.
		int j = strValue.Length-1;
		for(int i = maxDigit-1; i >= 0; i--)
		{
			if(j < 0) { m_spriteRenderers[rendererIndex+i].sprite = null; }
			else { m_spriteRenderers[rendererIndex+i].sprite = m_spriteNumbers[IntParse(strValue[j])]; }
			
			j--;
		}
		
	}
	
	private int IntParse(string value)
	{
		int ret = 0;
		for(int i = 0; i < value.Length; i++)
		{
			char chr = value[i];
			ret =  10 * ret + (chr - '0');
		}
		return ret;
	}
	
	/// <summary>
	/// Turns one ASCII digit into its sprite index: '7' - '0' = 7.
	/// </summary>
	private int IntParse(char value)
	{
		return value - '0';
	}
}
