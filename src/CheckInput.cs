/*
 * Turns the first touch or a mouse click into a gesture code and delivers it to whatever 2D
 * collider lies under the point where it began. A hit gets SendMessage("OnObjectTouch") with the
 * hit point as x and y and the code as z. A miss sends "OnScreenTouch" to the object tagged
 * MainCamera. Each frame it also low-pass filters the accelerometer, so IsDeviceShaking can test
 * the remaining high-frequency part. Nothing runs while m_bEnable is false.
 */
using UnityEngine;

public class CheckInput : MonoBehaviour {

	private GameObject m_camera = null;

	private Touch m_beganTouch;
	private float m_distance = 0;
	private int m_swipeDir = -1;	// 0=none, 1=up, 2=down, 3=left, 4=right, 5=long-push, 6=short-push
	private float m_threshold = 70;	// 手指滑動的門檻值(threshold)

	private float m_lowPassFilterFactor = 0.0f;	// High-Low-Pass Filter參數
	private Vector3 m_lowPassValue = Vector3.zero;
	private Vector3 m_acceleration = Vector3.zero;
	private Vector3 m_deltaAcceleration = Vector3.zero;

	private float m_accelerometerUpdateInterval = 1.0f / 60.0f;
	private float m_lowPassKernelWidthInSeconds = 1.0f;
	private float m_shakeDetectionThreshold = 2.0f;


	// 滑動
	private bool m_bBegin = false;
	private Vector2 m_1stPressPos;
	private Vector2 m_2ndPressPos;
	private Vector2 m_currentSwipe;

	// 移動
	private bool m_bMove = false;
	private float m_moveTime = 0;

	// 訊息
	private string m_info;

	[HideInInspector]
	public bool m_bEnable = true;

	public int m_lastSwipeDir = -1;	// 0=none, 1=up, 2=down, 3=left, 4=right, 5=long-push, 6=short-push

	// ------------------------------------------------------------
	// Use this for initialization
	void Start () {
		m_camera = GameObject.FindGameObjectWithTag("MainCamera");

		// The threshold is squared once so IsDeviceShaking can compare it with sqrMagnitude
		// without a square root: 2.0 becomes 4.0. The filter factor is (1/60)/1, about 0.0167.
		m_shakeDetectionThreshold *= m_shakeDetectionThreshold;
		m_lowPassFilterFactor = m_accelerometerUpdateInterval / m_lowPassKernelWidthInSeconds;
		m_lowPassValue = Input.acceleration;
	}
	// ------------------------------------------------------------
	void Update () {
		if(!m_bEnable)
		{
			return;
		}
		
		CheckGesture();

		CheckInputAcceleration();
	}
	// ------------------------------------------------------------
	public void Enable()
	{
		m_bEnable = true;
	}
	
	public void Disable()
	{
		m_bEnable = false;
	}
	// ------------------------------------------------------------
	void CheckGesture()
	{
		if(Input.touchCount > 0)
		{
			Touch touch = Input.GetTouch(0);
			
			switch(touch.phase)
			{
				case TouchPhase.Began:
					m_beganTouch = touch;
					
					break;
				
				// Only the start and end of the first touch are compared, and moves in between are
				// ignored. With a distance over 70 pixels, the dominant axis picks 1 to 4. A
				// shorter, mostly vertical move gives 5 if it is upward and over 50 pixels, else
				// 6. Shorter horizontal moves and taps that did not move keep -1.
				case TouchPhase.Ended:
					float x = touch.position.x - m_beganTouch.position.x;
					float y = touch.position.y - m_beganTouch.position.y;
					
					m_distance = (Mathf.Sqrt((x * x) + (y * y)));
					
					if(m_distance > m_threshold)
					{
						if(Mathf.Abs(x) > Mathf.Abs(y))
						{
							if(x < 0)
							{
								m_swipeDir = 3;
							}
							else
							{
								m_swipeDir = 4;
							}
						}
						else
						{
							if(y > 0)
							{
								m_swipeDir = 1;
							}
							else
							{
								m_swipeDir = 2;
							}
						}

					}
					else
					{
						if(m_distance > 0)
						{
							if(Mathf.Abs(y) > Mathf.Abs(x))
							{
								if(y > 0 && m_distance > 50)
								{
									m_swipeDir = 5;
								}
								else
								{
									m_swipeDir = 6;
								}
								
							}
						}
					}

					RaycastHit2D hit = Hit2DCheck(new Vector3(m_beganTouch.position.x, m_beganTouch.position.y, 0));

					if(hit.collider != null)
					{
						m_info = "m_distance=" + m_distance + ", m_swipeDir=" + m_swipeDir;

						// On a hit, -1, 2 and 6 all become 0, so every touch that lands on a
						// collider is delivered, including plain taps.
						if(m_swipeDir == -1 || m_swipeDir == 2 || m_swipeDir == 6)
						{   // 2=滑動往下、6=輕觸
							m_swipeDir = 0;
						}

						if(m_swipeDir != -1)
						{

							hit.transform.gameObject.SendMessage("OnObjectTouch", new Vector3(hit.point.x, hit.point.y, m_swipeDir));	// hit.point:碰撞點Vector3、hit.normal:碰撞點對應collider的法線
						}
					}
					
					// m_lastSwipeDir keeps the result for other code after m_swipeDir is cleared
					// for the next touch; when an object was hit, it holds the remapped value.
					m_lastSwipeDir = m_swipeDir;
					m_swipeDir = -1;
					
					break;
			}
		}
		else if(Input.GetKeyDown(KeyCode.Mouse0)) // Mouse left button
		{
			// Mouse clicks skip gesture analysis: the left button sends code 1 and the right sends
			// 0.
			RaycastHit2D hit = Hit2DCheck(Input.mousePosition);
			
			if(hit.collider != null)
			{
				hit.transform.gameObject.SendMessage("OnObjectTouch", new Vector3(hit.point.x, hit.point.y, 1));	// hit.point:碰撞點Vector3、hit.normal:碰撞點對應collider的法線
			}
		}
		else if(Input.GetKeyDown(KeyCode.Mouse1))	// Mouse right button
		{
			RaycastHit2D hit = Hit2DCheck(Input.mousePosition);
			
			if(hit.collider != null)
			{
				hit.transform.gameObject.SendMessage("OnObjectTouch", new Vector3(hit.point.x, hit.point.y, 0));	// hit.point:碰撞點Vector3、hit.normal:碰撞點對應collider的法線
			}
		}
	}
	// ------------------------------------------------------------
	RaycastHit2D Hit2DCheck(Vector3 touchPos)
	{
		m_info = "ScreenPos.x=" + touchPos.x + ", ScreenPos.y=" + touchPos.y;
		
		Vector3 tempPos = Camera.main.ScreenToWorldPoint(touchPos);
		
		m_info = "WorldPos.x=" + tempPos.x + ", WorldPos.y=" + tempPos.y;
		
		// A zero direction makes the ray a point test at the world position, returning the
		// collider there if there is one.
		RaycastHit2D hit = Physics2D.Raycast(new Vector2(tempPos.x, tempPos.y), Vector2.zero);
		
		if(hit.collider == null)
		{
			m_camera.SendMessage("OnScreenTouch", new Vector2(tempPos.x, tempPos.y));
		}

		return hit;
	}
	// ------------------------------------------------------------
	void CheckInputAcceleration()
	{
		m_acceleration = Input.acceleration;
		m_lowPassValue = Vector3.Lerp(m_lowPassValue, m_acceleration, m_lowPassFilterFactor);
		m_deltaAcceleration = m_acceleration - m_lowPassValue;
	}
	// ------------------------------------------------------------
	public bool IsDeviceShaking()
	{
		if(m_bEnable)
		{
			// Pressing both mouse buttons down in the same frame also counts as a shake. While
			// disabled the result is false, and m_deltaAcceleration is not updated.
			if(m_deltaAcceleration.sqrMagnitude >= m_shakeDetectionThreshold || (Input.GetKeyDown(KeyCode.Mouse0) && Input.GetKeyDown(KeyCode.Mouse1)))
			{
				return true;
			}
		}
		
		return false;
	}
	// ------------------------------------------------------------
}
