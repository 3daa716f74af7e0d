/*
 * Plays a sprite animation that is driven by an int array of control codes, read like a small
 * instruction stream. Init stores the transform, renderer, sprites and codes, and records where
 * each LABEL sits. Start jumps to a label and begins playback, and the owner then calls
 * UpdateSprite once per frame. UpdateSprite counts down the current sprite's display time and
 * calls NextCode to consume codes up to the next sprite entry. It then eases scale, applies
 * mirroring, rotation, alpha, blinking and tracing, and writes the position from m_initPos plus
 * the offsets.
 */
using UnityEngine;

public class CodeAnimation {

	private Transform				m_transform;

	private SpriteRenderer			m_renderer;
	private Color					m_initColor;

	[HideInInspector]
	public Sprite[]					m_sprites;
	[HideInInspector]
	public int[]					m_ctrlCodes;

	/// <summary>
	/// Converts frame counts in the codes to seconds: a count of 66 lasts 66 * (1/33) = 2 seconds.
	/// </summary>
	private const int 				FPS = 33;

	/// <summary>
	/// For each label number, in the order the labels appear, this holds the index just after its
	/// LABEL code. Slots with no label stay 0, so a jump to one of them starts at the head of the
	/// array.
	/// </summary>
	private int[]					m_labels 					= new int[CTRLCODE.MAXLABELS];

	private float					m_initXScale;
	private float					m_initYScale;

	public int						m_labelIndex;

	private bool					m_bStart 					= false;
	[HideInInspector]
	public bool						m_bPlaying					= false;

	private int						m_ctrlCodeIndex				= 0;
	/// <summary>
	/// -1 makes loops jump back to the start of the current label; any other value is the loop-back
	/// point that the last SKIP recorded.
	/// </summary>
	private int						m_skipIndex 				= -1;
	/// <summary>
	/// Remaining passes for the active LOOP. Zero means no count is running yet, and a negative
	/// value repeats forever.
	/// </summary>
	private int						m_loopCount					= 0;
	private int						m_spriteIndex 				= 0;
	/// <summary>
	/// Seconds left on the current sprite. When it drops to zero or below, UpdateSprite calls
	/// NextCode to fetch the next sprite.
	/// </summary>
	private float					m_spriteTime 				= 0f;

	[HideInInspector]
	public int						m_signal 					= -1; // 傳送訊號
	/// <summary>
	/// Jump requested by GOTOLABEL. UpdateSprite applies it at the start of its next call, not
	/// while the codes are being read.
	/// </summary>
	private int						m_goToLabel					= -1;

	private bool					m_bHideAwhile;
	private float					m_hideAwhileTime;
	private bool 					m_hideAwhileRendererEnabled;

	/// <summary>
	/// Each axis moves from Curr toward Dest by Delta * (deltaTime / TIMESCALE) per frame and is
	/// clamped at Dest.
	/// </summary>
	private float 					m_xScaleCurr;
	private float 					m_xScaleDest;
	private float					m_xScaleDelta;
	private float 					m_yScaleCurr;
	private float 					m_yScaleDest;
	private float					m_yScaleDelta;
	private	float					m_scaleFactor;

	private float					m_alpha;
	
	private bool					m_bHMirror;
	private bool					m_bVMirror;
	/// <summary>
	/// Working mirror flags that codes toggle. Each label jump copies them back from m_bHMirror and
	/// m_bVMirror.
	/// </summary>
	private bool					m_bHMirror2;
	private bool					m_bVMirror2;
	
	/// <summary>
	/// 0 sets an absolute angle every frame. 1 adds m_rotationDelta, scaled by time, to the current
	/// rotation, so the delta acts as a rate.
	/// </summary>
	private int						m_rotationMode;
	/// <summary>
	/// 0 rotates about z, 1 about y, 2 about x.
	/// </summary>
	private int						m_axis;
	private float					m_rotation;
	private float					m_rotationDelta;

	/// <summary>
	/// Offsets added on top of m_initPos when the position is written. A label jump resets them to
	/// 0.
	/// </summary>
	public float					m_xPosDelta;
	private float					m_xPosDelta2;
	public float					m_yPosDelta;
	private float					m_yPosDelta2;

	private bool					m_bDelayToBlinking;
	private float					m_delayToBlinkingDelay;
	private bool					m_delayToBlinkingRendererEnabled;

	[HideInInspector]
	public bool						m_bTrace;
	Vector3							m_targetPos;
	float							m_xSpeed;
	float							m_ySpeed;
	/// <summary>
	/// StartTrace sets this first as a step count and then turns it into seconds left; Trace counts
	/// it down.
	/// </summary>
	float							m_stepCount;
	float							m_traceRotation;
	float							m_traceRotationDelta;

	[HideInInspector]
	public bool						m_bAnchorRotation;
	/// <summary>
	/// Pivot for anchored rotation. SyncPosition places it half the renderer's height above the
	/// base position.
	/// </summary>
	Vector3							m_anchorPos					= Vector3.zero;

	[HideInInspector]
	public Vector3					m_initPos;

	/// <summary>
	/// The renderer stays hidden until Start. sprites[0] is shown at once, so the array must not be
	/// empty. The colour passed in here is restored on every label jump.
	/// </summary>
	public void Init(Transform transform, SpriteRenderer renderer, Sprite[] sprites, int[] ctrlCodes, float xScale = 1f, float yScale = 1f, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f)
	{
		m_transform				= transform;
		
		m_renderer				= renderer;
		m_renderer.enabled 		= false;
		m_initColor				= new Color(r, g, b, alpha);
		
		m_sprites				= sprites;
		m_ctrlCodes 			= ctrlCodes;
		m_renderer.sprite		= sprites[0];
		m_initPos				= Vector3.zero;

		m_initXScale			= xScale;
		m_initYScale			= yScale;
		
		m_bHMirror				= false;
		m_bVMirror				= false;
		
		m_goToLabel 			= -1;

		m_bStart 				= false;
		m_bPlaying 				= false;
		
		m_bAnchorRotation 		= false;
		m_rotation				= 0f;
		
		m_bHideAwhile 			= false;
		
		m_rotationMode			= 0;
		m_axis 					= 0;

		GetLabels();
	}

	/// <summary>
	/// Takes the base position from the transform, so call this after the object is placed. Without
	/// it, UpdateSprite writes the position relative to zero.
	/// </summary>
	public void SyncPosition()
	{
		m_initPos.x				= m_transform.position.x;
		m_initPos.y				= m_transform.position.y;
		m_initPos.z				= m_transform.position.z;

		m_anchorPos.x			= m_initPos.x;
		m_anchorPos.y			= m_initPos.y + m_renderer.bounds.size.y / 2f;
		m_anchorPos.z			= m_initPos.z;
	}

	/// <summary>
	/// Scans forward until END, or until MAXLABELS labels are found. For example, LABEL codes at
	/// index 0 and index 3 give m_labels[0] = 1 and m_labels[1] = 4.
	/// </summary>
	private void GetLabels()
	{
		if(m_ctrlCodes == null)
			return;

		int j;
		for(j = 0; j < m_labels.Length; j++)
			m_labels[j] = 0;

		j = 0;
		for(int i = 0; ; i++)
		{
			if(m_ctrlCodes[i] == CTRLCODE.LABEL)
			{
				m_labels[j++] = i + 1;
				
				if(j == CTRLCODE.MAXLABELS)
					break;
			}
			else if(m_ctrlCodes[i] == CTRLCODE.END)
				break;
		}
	}

	/// <summary>
	/// m_bStart is set before UpdateSprite runs. goToLabel zeroed m_spriteTime, so the first sprite
	/// is fetched within this same call.
	/// </summary>
	public void Start(int labelIdx = 0)
	{
		goToLabel(labelIdx);

		m_bStart				= true;

		UpdateSprite();
	}

	/// <summary>
	/// Resets the per-run state: colour, scale, alpha, mirrors, signal, trace and offsets. It
	/// leaves m_rotation, m_rotationMode, m_axis, m_initPos and blinking unchanged, so those carry
	/// across jumps. Playback starts only when both sprites and codes exist.
	/// </summary>
	private void goToLabel(int labelIdx)
	{
		m_renderer.enabled 		= true;
		m_renderer.color		= new Color(m_initColor.r, m_initColor.g, m_initColor.b, m_initColor.a);

		m_labelIndex 			= labelIdx;
		m_ctrlCodeIndex 		= m_labels[m_labelIndex];
		m_loopCount 			= 0;

		m_skipIndex				= -1;

		m_spriteIndex 			= 0;
		m_spriteTime 			= 0;
		
		m_rotationDelta			= 0;
		
		m_xScaleCurr			= m_initXScale;
		m_xScaleDest			= m_initXScale;
		m_xScaleDelta			= 0;
		
		m_yScaleCurr			= m_initYScale;
		m_yScaleDest			= m_initYScale;
		m_yScaleDelta			= 0;
		
		m_scaleFactor			= 1f;
		
		m_alpha			 		= m_initColor.a;
		m_bHMirror2				= m_bHMirror;
		m_bVMirror2				= m_bVMirror;

		m_signal 				= -1;

		m_goToLabel 			= -1;
		
		m_bTrace				= false;
		
		m_xPosDelta 			= 0;
		m_yPosDelta 			= 0;
		m_xPosDelta2 			= 0;
		m_yPosDelta2 			= 0;

		if(m_sprites != null && m_ctrlCodes != null)
			m_bPlaying = true;
	}

	public void UpdateSprite()
	{
		if(!m_bStart)
			return;

		// The pending jump is applied first, so a GOTOLABEL read last frame resets the state
		// before this frame is drawn.
		if(m_goToLabel > -1)
			goToLabel(m_goToLabel);

		if(!m_bPlaying)
			return;//執心手動停止的圖片部份

		// While hidden, everything freezes, including sprite timing and position, until the delay
		// runs out and the earlier visibility is restored.
		if(m_bHideAwhile)
		{
			m_hideAwhileTime -= Time.deltaTime;
			
			if(m_hideAwhileTime <= 0f)
			{
				m_bHideAwhile = false;
				m_renderer.enabled = m_hideAwhileRendererEnabled;
			}
			
			return;//執行暫時將圖片移除的部份
		}

		// The next sprite is fetched only when time runs out. NextCode may also end playback, so
		// the sprite is set only if playback is still running.
		m_spriteTime -= Time.deltaTime;
		if(m_spriteTime <= 0f)
		{
			NextCode();//執行获取每一个圖片的撥放時間
			if(!m_bPlaying)
				return;//停止之後不再执行下面的部份了

			m_renderer.sprite = m_sprites[m_spriteIndex];//回传圖片號碼
		}
		
		// Easing never overshoots. For example, with Curr 1, Dest 2 and a per-frame step of 0.3,
		// the values go 1.3, 1.6, 1.9, then 2.0 after the clamp.
		if(m_xScaleCurr > m_xScaleDest || m_xScaleCurr < m_xScaleDest)
		{
			if(m_xScaleCurr > m_xScaleDest)
			{
				m_xScaleCurr -= m_xScaleDelta * (Time.deltaTime / GAMEDEFINE.TIMESCALE);
				
				if(m_xScaleCurr < m_xScaleDest)
					m_xScaleCurr = m_xScaleDest;
			}
			else
			{
				m_xScaleCurr += m_xScaleDelta * (Time.deltaTime / GAMEDEFINE.TIMESCALE);
				
				if(m_xScaleCurr > m_xScaleDest)
					m_xScaleCurr = m_xScaleDest;
			}
		}
		
		if(m_yScaleCurr > m_yScaleDest || m_yScaleCurr < m_yScaleDest)
		{
			if(m_yScaleCurr > m_yScaleDest)
			{
				m_yScaleCurr -= m_yScaleDelta * (Time.deltaTime / GAMEDEFINE.TIMESCALE);
				
				if(m_yScaleCurr < m_yScaleDest)
					m_yScaleCurr = m_yScaleDest;
			}
			else
			{
				m_yScaleCurr += m_yScaleDelta * (Time.deltaTime / GAMEDEFINE.TIMESCALE);
				
				if(m_yScaleCurr > m_yScaleDest)
					m_yScaleCurr = m_yScaleDest;
			}
		}
		
		float hx = 0;
		float vx = 0;
		
		if(m_bHMirror2)
			hx = -1f;
		else
			hx = 1f;
			
		if(m_bVMirror2)
			vx = -1f;
		else
			vx = 1f;
		
		// The final scale is the eased value times the mirror sign times m_scaleFactor, so a
		// mirror flips the sign of its axis.
		m_transform.localScale = new Vector3(m_xScaleCurr * hx * m_scaleFactor, m_yScaleCurr * vx * m_scaleFactor, 1f);

		// While tracing, the spin built up over the trace replaces any rotation delta set by the
		// codes.
		if(m_bTrace && m_traceRotationDelta != 0f)
		{
			m_traceRotation += m_traceRotationDelta * (Time.deltaTime / GAMEDEFINE.TIMESCALE); // 計算旋轉的角度，如果沒有用到，在控制上也看不到
			m_rotationDelta = m_traceRotation;
		}
		
		// Mode 0 uses the absolute angle m_rotation + m_rotationDelta. With an anchor, it sets the
		// base angle and then turns the transform about m_anchorPos by the delta.
		switch(m_rotationMode)
		{
		case 0 :
			{
				if(!m_bAnchorRotation)
				{
					switch(m_axis)
					{
						case 0: m_transform.rotation = Quaternion.Euler(0f, 0, m_rotation + m_rotationDelta); break;
						case 1: m_transform.rotation = Quaternion.Euler(0f, m_rotation + m_rotationDelta, 0f); break;
						case 2: m_transform.rotation = Quaternion.Euler(m_rotation + m_rotationDelta, 0f, 0f); break;
					}
				}
				else
				{
					m_transform.rotation = Quaternion.Euler(0f, 0f, m_rotation);
					m_transform.RotateAround(m_anchorPos, Vector3.forward, m_rotationDelta);
				}
			}
			break;
		case 1 :
			{
				float add = m_rotationDelta * (Time.deltaTime / GAMEDEFINE.TIMESCALE);
				
				switch(m_axis)
				{
					case 0: m_transform.Rotate(Vector3.forward * add, Space.Self); break;
					case 1: m_transform.Rotate(Vector3.up * add, Space.Self); break;
					case 2: m_transform.Rotate(Vector3.right * add, Space.Self); break;
				}
			}
			break;
		}
		
		// Only alpha is rewritten here, so any RGB set by RENDERERCOLOR stays.
		m_renderer.color = new Color(m_renderer.color.r, m_renderer.color.g, m_renderer.color.b, m_alpha);
		
		// Once the delay has run out, visibility flips on every call, so the sprite blinks once
		// per frame.
		if(m_bDelayToBlinking)
		{
			if(m_delayToBlinkingDelay <= 0f)
			{
				if(m_renderer.enabled)
					m_renderer.enabled = false;
				else
					m_renderer.enabled = true;
			}
			else
				m_delayToBlinkingDelay -= Time.deltaTime;
		}
		
		// Trace moves m_initPos before it is written out, so tracing takes effect in the same
		// frame.
		Trace();
		
		m_transform.position = new Vector3(m_initPos.x + m_xPosDelta + m_xPosDelta2, m_initPos.y + m_yPosDelta + m_yPosDelta2, m_initPos.z);
	}

	/// <summary>
	/// Runs codes in a loop until a sprite entry or END/HALT stops it, and each case steps past its
	/// own operands. A LOOP n body runs n+1 times. On the first arrival the count is 0, so n is
	/// read and the code jumps back. Each later arrival decrements the count, and when the count
	/// hits 0 the index skips LOOP and its operand.
	/// </summary>
	private void NextCode() // 获取每一個圖片的撥放時間
	{
		if(!m_bPlaying || m_ctrlCodes == null)
			return;

		bool bCode = true;
		do
		{
			switch(m_ctrlCodes[m_ctrlCodeIndex])
			{
				case CTRLCODE.LOOP :
					if(m_loopCount > 0)
					{
						if((--m_loopCount) == 0)
							m_ctrlCodeIndex += 2;
						else
							GetNextCodeIndex();
					}
					else if(m_loopCount < 0) // 无限loop
						GetNextCodeIndex();
					else
					{
						m_ctrlCodeIndex += 1;
						m_loopCount = m_ctrlCodes[m_ctrlCodeIndex];

						GetNextCodeIndex();
					}
					break;
				case CTRLCODE.LABEL :
					m_ctrlCodeIndex += 1;
					break;
				case CTRLCODE.SKIP :
					m_ctrlCodeIndex += 1;
					m_skipIndex = m_ctrlCodeIndex;
					break;
				case CTRLCODE.END :
				case CTRLCODE.HALT :
					m_bPlaying = false;
					bCode = false;
					break;
				// Sets both axes at once with no easing: an operand of 150 gives 1.5.
				case CTRLCODE.SCALE :
					m_ctrlCodeIndex += 1;
					
					m_xScaleCurr = m_ctrlCodes[m_ctrlCodeIndex] / 100f;					
					m_ctrlCodeIndex += 1;
					m_xScaleDest = m_xScaleCurr;
					
					m_yScaleCurr = m_xScaleCurr;
					m_yScaleDest = m_xScaleCurr;
					break;
				// The scale starts at operand/10 and eases back to the initial scale. For example,
				// operands 20 and 5 start at 2.0 and move at a rate of 0.05.
				case CTRLCODE.XSCALECURR :
					m_ctrlCodeIndex += 1;
					
					m_xScaleCurr = m_ctrlCodes[m_ctrlCodeIndex] / 10f;
					m_ctrlCodeIndex += 1;
					m_xScaleDelta = m_ctrlCodes[m_ctrlCodeIndex] / 100f;
					m_ctrlCodeIndex += 1;
					
					m_xScaleDest = m_initXScale;
					break;
				case CTRLCODE.YSCALECURR :
					m_ctrlCodeIndex += 1;
					
					m_yScaleCurr = m_ctrlCodes[m_ctrlCodeIndex] / 10f;
					m_ctrlCodeIndex += 1;
					m_yScaleDelta = m_ctrlCodes[m_ctrlCodeIndex] / 100f;
					m_ctrlCodeIndex += 1;
					
					m_yScaleDest = m_initYScale;
					break;
				// The reverse of XSCALECURR: the scale starts at the initial value and eases
				// toward operand/10.
				case CTRLCODE.XSCALEDEST :
					m_ctrlCodeIndex += 1;
					
					m_xScaleDest = m_ctrlCodes[m_ctrlCodeIndex] / 10f;
					m_ctrlCodeIndex += 1;
					m_xScaleDelta = m_ctrlCodes[m_ctrlCodeIndex] / 100f;
					m_ctrlCodeIndex += 1;
					
					m_xScaleCurr = m_initXScale;
					break;
				case CTRLCODE.YSCALEDEST :
					m_ctrlCodeIndex += 1;
					
					m_yScaleDest = m_ctrlCodes[m_ctrlCodeIndex] / 10f;
					m_ctrlCodeIndex += 1;
					m_yScaleDelta = m_ctrlCodes[m_ctrlCodeIndex] / 100f;
					m_ctrlCodeIndex += 1;
					
					m_yScaleCurr = m_initYScale;
					break;
				case CTRLCODE.ROTATION :
					m_ctrlCodeIndex += 1;
					m_rotation = m_ctrlCodes[m_ctrlCodeIndex];
					m_ctrlCodeIndex += 1;
					break;
				case CTRLCODE.ROTATIONDELTA :
					m_ctrlCodeIndex += 1;
					m_rotationDelta = m_ctrlCodes[m_ctrlCodeIndex];
					m_ctrlCodeIndex += 1;
					break;
				case CTRLCODE.HIDE :
					m_ctrlCodeIndex += 1;
					
					m_renderer.enabled = false;
					break;
				case CTRLCODE.SHOWUP :
					m_ctrlCodeIndex += 1;
					
					m_renderer.enabled = true;
					break;
				case CTRLCODE.ALPHA :
					m_ctrlCodeIndex += 1;
					m_alpha = m_ctrlCodes[m_ctrlCodeIndex] / 100f;
					m_ctrlCodeIndex += 1;
					break;
				case CTRLCODE.HMIRROR2 :
					m_ctrlCodeIndex += 1;
					
					m_bHMirror2 = !m_bHMirror2;
					break;
				case CTRLCODE.VMIRROR2 :
					m_ctrlCodeIndex += 1;
					
					m_bVMirror2 = !m_bVMirror2;
					break;
				case CTRLCODE.ADDPOSX :
					m_ctrlCodeIndex += 1;
					
					m_initPos.x += m_ctrlCodes[m_ctrlCodeIndex] / 100f;
					m_ctrlCodeIndex += 1;
					break;
				case CTRLCODE.ADDPOSY :
					m_ctrlCodeIndex += 1;
					
					m_initPos.y += m_ctrlCodes[m_ctrlCodeIndex] / 100f;
					m_ctrlCodeIndex += 1;
					break;
				case CTRLCODE.SIGNAL:
					m_ctrlCodeIndex += 1;
					
					m_signal = m_ctrlCodes[m_ctrlCodeIndex] ;
					m_ctrlCodeIndex += 1;
					break;
				case CTRLCODE.STARTDELAYTOBLINKING :
					m_ctrlCodeIndex += 1;
					
					m_delayToBlinkingDelay = m_ctrlCodes[m_ctrlCodeIndex] * (1f / FPS);
					m_ctrlCodeIndex += 1;
					
					m_bDelayToBlinking = true;
					m_delayToBlinkingRendererEnabled = m_renderer.enabled;
					break;
				case CTRLCODE.ENDDELAYTOBLINKING :
					m_ctrlCodeIndex += 1;
					m_bDelayToBlinking = false;
					m_renderer.enabled = m_delayToBlinkingRendererEnabled;
					break;
				// The jump is only recorded here. Reading continues to the next sprite entry, and
				// goToLabel runs on the next UpdateSprite.
				case CTRLCODE.GOTOLABEL :
					m_ctrlCodeIndex += 1;
					m_goToLabel = m_ctrlCodes[m_ctrlCodeIndex];
					m_ctrlCodeIndex += 1;
					break;
				case CTRLCODE.ADDALPHA :
					m_ctrlCodeIndex += 1;
					m_alpha += m_ctrlCodes[m_ctrlCodeIndex] / 100f;
					m_ctrlCodeIndex += 1;
					break;
				case CTRLCODE.POSXDELTA :
					m_ctrlCodeIndex += 1;
					m_xPosDelta = m_ctrlCodes[m_ctrlCodeIndex] / 100f;
					m_ctrlCodeIndex += 1;
					break;
				case CTRLCODE.POSYDELTA :
					m_ctrlCodeIndex += 1;
					m_yPosDelta = m_ctrlCodes[m_ctrlCodeIndex] / 100f;
					m_ctrlCodeIndex += 1;
					break;
				// Switches to incremental rotation. goToLabel does not reset the mode, so it stays
				// in effect after label jumps.
				case CTRLCODE.ROTATE :
					m_ctrlCodeIndex ++;
					
					m_rotationMode = 1;
					m_axis = m_ctrlCodes[m_ctrlCodeIndex ++];
					m_rotationDelta = m_ctrlCodes[m_ctrlCodeIndex ++];
					break;
				case CTRLCODE.RENDERERCOLOR :
					m_ctrlCodeIndex ++;
					m_renderer.color = new Color(
						m_ctrlCodes[m_ctrlCodeIndex ++] / 255f, 
						m_ctrlCodes[m_ctrlCodeIndex ++] / 255f, 
						m_ctrlCodes[m_ctrlCodeIndex ++] / 255f, 
						m_renderer.color.a);
					break;
				case CTRLCODE.ADDPOSXDELTA :
					m_ctrlCodeIndex += 1;
					m_xPosDelta += m_ctrlCodes[m_ctrlCodeIndex] / 100f;
					m_ctrlCodeIndex += 1;
					break;
				case CTRLCODE.ADDPOSYDELTA :
					m_ctrlCodeIndex += 1;
					m_yPosDelta += m_ctrlCodes[m_ctrlCodeIndex] / 100f;
					m_ctrlCodeIndex += 1;
					break;
				case CTRLCODE.SCALEFACTOR :
					m_ctrlCodeIndex += 1;
					m_scaleFactor = m_ctrlCodes[m_ctrlCodeIndex] / 100f;
					m_ctrlCodeIndex += 1;
					break;
				case CTRLCODE.ROTATIONAXIS :
					m_ctrlCodeIndex += 1;
					m_axis = m_ctrlCodes[m_ctrlCodeIndex];
					m_ctrlCodeIndex += 1;
					break;
				// Any other value is a sprite index followed by a frame count. A count of 0 reads
				// the next two operands as a random range. For example, 0, 10, 20 gives 10 to 19
				// frames, about 0.30 to 0.58 seconds, because Random.Range excludes the upper
				// bound for ints.
				default :
					m_spriteIndex = m_ctrlCodes[m_ctrlCodeIndex];
					m_ctrlCodeIndex += 1;

					m_spriteTime = m_ctrlCodes[m_ctrlCodeIndex] * (1f / FPS);
					if(m_spriteTime == 0)
					{
						int min = m_ctrlCodes[m_ctrlCodeIndex + 1];
						int max = m_ctrlCodes[m_ctrlCodeIndex + 2];
						m_spriteTime = Random.Range(min, max) * (1f / FPS);
						
						m_ctrlCodeIndex += 3;
					}
					else
						m_ctrlCodeIndex += 1;

					bCode = false;
					break;
			}
		}while(bCode);
	}

	/// <summary>
	/// The loop target is the last SKIP point if one was recorded, otherwise the start of the
	/// current label.
	/// </summary>
	private void GetNextCodeIndex()
	{
		if(m_skipIndex == -1)
			m_ctrlCodeIndex = m_labels[m_labelIndex];
		else
			m_ctrlCodeIndex = m_skipIndex;
	}

	/// <summary>
	/// Moves along the longer axis at `speed` units per step, and scales the other axis so both
	/// arrive together. For example, going from (0,0) to (10,5) at speed 2 gives 5 steps, xSpeed 2
	/// and ySpeed 1. A zero step count is raised to 1 so the divisions below stay finite. The path
	/// starts from m_initPos, so SyncPosition should run first.
	/// </summary>
	public void StartTrace(Vector3 targetPos, float speed, float rotationAngle, float scale = 0f)
	{
		m_targetPos = targetPos;

		float deltaX = m_targetPos.x - m_initPos.x;
		float deltaY = m_targetPos.y - m_initPos.y;

		float absDeltaX = Mathf.Abs(deltaX);
		float absDeltaY = Mathf.Abs(deltaY);

		if(absDeltaX >= absDeltaY)
		{
			m_stepCount = absDeltaX / speed;
			if(m_stepCount == 0)
				m_stepCount = 1;

			if(deltaX < 0)
				m_xSpeed = -1f * speed;
			else
				m_xSpeed = speed;

			m_ySpeed = deltaY / m_stepCount;
		}
		else
		{
			m_stepCount = absDeltaY / speed;
			if(m_stepCount == 0)
				m_stepCount = 1;

			m_xSpeed = deltaX / m_stepCount;

			if(deltaY < 0)
				m_ySpeed = -1f * speed;
			else
				m_ySpeed = speed;
		}

		m_traceRotation = 0;
		m_traceRotationDelta = rotationAngle / m_stepCount; // 計算每步旋轉的角度

		// A positive scale makes both axes ease to it over the same number of steps.
		if(scale > 0f)
		{
			m_xScaleDelta = Mathf.Abs(m_xScaleCurr - scale) / m_stepCount;
			m_xScaleDest = scale;

			m_yScaleDelta = Mathf.Abs(m_yScaleCurr - scale) / m_stepCount;
			m_yScaleDest = scale;
		}

		// Turns steps into seconds: 5 steps last 5/33, about 0.15 seconds.
		m_stepCount *= 1f / FPS;

		m_bTrace = true;
	}

	/// <summary>
	/// On expiry the position snaps exactly to the target, so per-frame drift cannot leave it
	/// short. Clearing m_bTrace also stops the trace rotation.
	/// </summary>
	private void Trace()
	{
		if(!m_bTrace)
			return;

		m_stepCount -= Time.deltaTime;
		
		if(m_stepCount <= 0f)
		{
			m_initPos = m_targetPos;
			m_bTrace = false;
		}
		else
		{
			m_initPos.x += m_xSpeed * (Time.deltaTime / GAMEDEFINE.TIMESCALE);
			m_initPos.y += m_ySpeed * (Time.deltaTime / GAMEDEFINE.TIMESCALE);
		}
	}

	/// <summary>
	/// The next label jump resets alpha to the initial colour's alpha.
	/// </summary>
	public void SetAlpha(float alpha)
	{
		m_alpha = alpha;
	}

	/// <summary>
	/// Clearing m_bStart makes UpdateSprite return at once, even with a jump pending. Only Start
	/// resumes playback.
	/// </summary>
	public void StopAndHide()
	{
		if(m_renderer != null)
			m_renderer.enabled = false;
		
		m_bStart = false;
		m_bPlaying = false;
	}
	
	/// <summary>
	/// The delay is given in frames: 33 hides the sprite for one second. The renderer's visibility
	/// is saved so it can be restored afterwards.
	/// </summary>
	public void HideAwhile(int delay)
	{
		m_bHideAwhile = true;
		m_hideAwhileTime = delay * (1f / FPS);
		
		if(m_renderer != null)
		{
			m_hideAwhileRendererEnabled = m_renderer.enabled;
			m_renderer.enabled = false;
		}
	}
	
	/// <summary>
	/// Curr and Dest are set together, so nothing eases. The initial scale is left alone, so a
	/// label jump reverts this.
	/// </summary>
	public void SetScale(float scale)
	{
		SetXScale(scale);
		SetYScale(scale);
	}
	
	public void SetXScale(float scale)
	{
		m_xScaleCurr			= scale;
		m_xScaleDest			= scale;
	}
	
	public void SetYScale(float scale)
	{
		m_yScaleCurr			= scale;
		m_yScaleDest			= scale;
	}
	
	public void SetRotation(float degree)
	{
		m_rotation				= degree;
		m_rotationDelta 		= 0f;
	}
	
	/// <summary>
	/// Takes effect only at the next label jump, which copies it into the working flag.
	/// </summary>
	public void SetHorizontalMirror(bool bMirror)
	{
		m_bHMirror 				= bMirror;
	}
	
	public void SetVerticalMirror(bool bMirror)
	{
		m_bVMirror 				= bMirror;
	}
}
