/*
 * Moves an orthographic camera in straight lines and can resize it while doing so. StartTrace sets
 * per-axis speeds and a countdown, Trace advances them each frame, and EndTrace snaps to the exact
 * target and size. StartZoom uses two traces. The first goes toward a point while the size goes
 * from its initial value to 0.8. After a pause of about 0.61 seconds, the second goes back to the
 * start position and size.
 */
using UnityEngine;

public class CameraRemote : MonoBehaviour {

	private Camera m_camera = null;

	private float m_initSize = 0;
	private float m_speed = 0.05f;
	private Vector3 m_initPos = Vector3.zero;

	private bool m_bTrace = false;
	private Vector3 m_targetPos = Vector3.zero;
	private float m_stepCount = 0;

	private float m_xSpeed = 0;
	private float m_ySpeed = 0;

	private float m_sizeCurr = 0;
	private float m_sizeDelta = 0;
	private float m_sizeDest = 0;

	[HideInInspector]
	public bool m_bZoom = false;
	private int m_zoomBranch = 0;
	private float m_zoomDelay = 0;

	void Start () {

		m_camera = GetComponent<Camera>();
		m_initSize = m_camera.orthographicSize;

		m_initPos.x = transform.position.x;
		m_initPos.y = transform.position.y;
		m_initPos.z = transform.position.z;
	}

	public void Reset()
	{
		m_bTrace = false;

		m_bZoom = false;
		m_camera.orthographicSize = m_initSize;

		transform.position = m_initPos;
	}

	void Update()
	{
		Zoom();
		Trace();
	}

	public void StartZoom(Vector3 targetPos)
	{
		m_bZoom = true;

		StartTrace(targetPos, m_speed + m_speed * 0.5f, m_initSize, 0.8f);
		m_zoomBranch = 0;
	}

	public void EndZoom()
	{
		m_bZoom = false;
	}

	void Zoom()
	{
		if(!m_bZoom)
		{
			return;
		}

		switch(m_zoomBranch)
		{
			case 0:

				if(!m_bTrace)
				{
					m_zoomDelay = 0.6060606f;
					m_zoomBranch = 1;
				}

				break;

			case 1:

				if((m_zoomDelay -= Time.deltaTime) <= 0)
				{
					// m_sizeDest still holds 0.8 from the first trace, so the size returns from
					// there to m_initSize.
					StartTrace(m_initPos, m_speed, m_sizeDest, m_initSize);
					m_zoomBranch = 2;
				}

				break;

			case 2:

				if(!m_bTrace)
				{
					EndZoom();
				}

				break;
		}
	}



	/// <summary>
	/// The longer axis moves at speed per TIMESCALE unit, and the shorter one is scaled so both
	/// arrive together. From (0,0) to (2,1) at 0.075, m_stepCount is about 26.7, m_xSpeed is 0.075
	/// and m_ySpeed is 0.0375. A zero distance uses one step so the divisions stay finite. Equal
	/// sizes turn resizing off and leave m_sizeDest from the previous call.
	/// </summary>
	public void StartTrace(Vector3 targetPos, float speed, float sizeCurr = 0, float sizeDest = 0)
	{
		m_targetPos = targetPos;
		m_targetPos.z = m_initPos.z;

		float xDelta = m_targetPos.x - transform.position.x;
		float yDelta = m_targetPos.y - transform.position.y;
		float xDistance = Mathf.Abs(xDelta);
		float yDistance = Mathf.Abs(yDelta);

		if(xDistance >= yDistance)
		{
			m_stepCount = xDistance / speed;

			if(m_stepCount == 0)
			{
				m_stepCount = 1;
			}

			if(xDelta < 0)
			{
				m_xSpeed = (-1) * speed;
			}
			else
			{
				m_xSpeed = speed;
			}

			m_ySpeed = yDelta / m_stepCount;
		}
		else
		{
			m_stepCount = yDistance / speed;

			if(m_stepCount == 0)
			{
				m_stepCount = 1;
			}

			m_xSpeed = xDelta / m_stepCount;

			if(yDelta < 0)
			{
				m_ySpeed = (-1) * speed;
			}
			else
			{
				m_ySpeed = speed;
			}

		}

		if(sizeCurr != sizeDest)
		{
			m_sizeDelta = Mathf.Abs(sizeCurr - sizeDest) / m_stepCount;
			m_sizeCurr = sizeCurr;
			m_sizeDest = sizeDest;
		}
		else
		{
			m_sizeDelta = 0;
		}

		// This turns the step count into seconds for the Trace countdown. Trace divides deltaTime
		// by TIMESCALE again, so each axis covers exactly its distance by the time the countdown
		// reaches zero.
		m_stepCount *= GAMEDEFINE.TIMESCALE;

		m_bTrace = true;
	}

	public void EndTrace()
	{
		m_bTrace = false;
		transform.position = m_targetPos;

		if(m_sizeDelta > 0)
		{
			m_camera.orthographicSize = m_sizeDest;
		}
	}

	void Trace()
	{
		if(!m_bTrace)
		{
			return;
		}

		if((m_stepCount -= Time.deltaTime) <= 0)
		{
			EndTrace();
		}
		else
		{
			transform.position = new Vector3(transform.position.x + m_xSpeed * (Time.deltaTime / GAMEDEFINE.TIMESCALE),
			                                 transform.position.y + m_ySpeed * (Time.deltaTime / GAMEDEFINE.TIMESCALE),
			                                 m_initPos.z);
			
			if(m_sizeDelta > 0)
			{
				if(m_sizeCurr > m_sizeDest)
				{
					m_sizeCurr -= m_sizeDelta * (Time.deltaTime / GAMEDEFINE.TIMESCALE);

					if(m_sizeCurr < m_sizeDest)
					{
						m_sizeCurr = m_sizeDest;
					}
				}
				else
				{
					m_sizeCurr += m_sizeDelta * (Time.deltaTime / GAMEDEFINE.TIMESCALE);

					if(m_sizeCurr > m_sizeDest)
					{
						m_sizeCurr = m_sizeDest;
					}
				}
				
				m_camera.orthographicSize = m_sizeCurr;
			}
		}
	}

}
