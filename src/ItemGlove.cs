/*
 * Shows a glove indicator at a fixed spot for a limited time. StartWork begins or extends the
 * timer, and Work plays animation 0, switches to animation 1 in the final second, then hides via
 * EndWork. The timer stops while paused or halted, though animation frames keep updating.
 */
using UnityEngine;


public class ItemGlove : MonoBehaviour
{
	public Sprite[] m_itemGloveSprites = null;

	private CodeAnimation m_cAnim = new CodeAnimation();

	[HideInInspector] public bool m_bWork = false;

	private float m_workTime;

	private int m_workBranch;

	void Start()
	{
		m_cAnim.Init(transform, GetComponent<SpriteRenderer>(), m_itemGloveSprites, ROLECTRLCODE.m_itemGloveCodes, 1, 1, 1, 1, 1, 1);
		
		transform.position = new Vector3(0, 1.49f, 0);
		m_cAnim.SyncPosition();
	}
	
	public void Reset()
	{
		EndWork();
	}

	void Update()
	{
		if (Global.m_bPause == false && Global.m_bHalt == false)
		{
			Work();
		}

		m_cAnim.UpdateSprite();
	}

	public void StartWork()
	{
		if (m_bWork == true)
		{
			// Calling again while the glove is active adds another ITEMGLOVETIME and returns to
			// branch 0, which replays animation 0.
			m_workTime += GAMEDEFINE.ITEMGLOVETIME;
		}
		else
		{
			m_bWork = true;
			m_workTime = GAMEDEFINE.ITEMGLOVETIME;
		}
		
		m_workBranch = 0;
	}

	public void EndWork()
	{
		m_bWork = false;

		m_cAnim.StopAndHide();
	}

	void Work()
	{
		if (m_bWork == false)
		{
			return;
		}

		switch (m_workBranch)
		{
		case 0:

			m_cAnim.Start(0);
			m_workBranch = 1;
			
			break;
		case 1:
			
			m_workTime -= Time.deltaTime;
			if (m_workTime <= 1)
			{
				m_cAnim.Start(1);
				
				m_workBranch = 2;
			}
			
			break;
		case 2:
			
			m_workTime -= Time.deltaTime;
			if (m_workTime <= 0)
			{
				EndWork();
			}
			
			break;
		}
	}
}
