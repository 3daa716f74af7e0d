/*
 * Shows a button that reacts only between StartWork and EndWork, while its collider is enabled. A
 * touch delivered through OnObjectTouch sets a flag. Work then switches to animation 1, plays the
 * confirm sound and, 0.3 seconds later, loads the "Title" scene.
 */
using UnityEngine;

public class ButtonMain : MonoBehaviour {

	public Sprite[] m_buttonMainSprites;
	public SoundEffects m_soundEffects;

	private BoxCollider2D m_colliderMain = null;

	private CodeAnimation m_caMain = new CodeAnimation();

	private bool m_bButtonPressed = false;

	private bool m_bWork = false;
	private int m_workBranch = 0;
	private float m_workDelay = 0;

	// Use this for initialization
	void Start () {

		SpriteRenderer spMain = GetComponent<SpriteRenderer>();
		m_caMain.Init(transform, spMain, m_buttonMainSprites, ROLECTRLCODE.m_buttonMainCodes, 2.5f, 2.5f, 1f, 1f, 1f, 1f);
		m_caMain.SyncPosition();

		m_colliderMain = GetComponent<BoxCollider2D>();
		// The collider is sized from the rendered sprite after Init and stays disabled, so taps
		// are ignored until StartWork.
		m_colliderMain.size = new Vector2(spMain.bounds.size.x, spMain.bounds.size.y);
		m_colliderMain.enabled = false;

	}

	// Update is called once per frame
	void Update () {

		Work();
		m_caMain.UpdateSprite();
	}

	public void StartWork()
	{
		m_bWork = true;

		m_caMain.Start(0);

		m_colliderMain.enabled = true;
	}

	public void EndWork()
	{
		m_bWork = false;
		m_caMain.StopAndHide();

		m_colliderMain.enabled = false;
	}

	void Work()
	{
		if(!m_bWork)
		{
			return;
		}

		switch(m_workBranch)
		{
			case 0:

				if(m_bButtonPressed)
				{
					m_workDelay = 0.3f;
					m_caMain.Start(1);

					m_soundEffects.Play_ButtonConfirmed();

					m_workBranch = 1;
				}

				break;

			case 1:

				if((m_workDelay -= Time.deltaTime) <= 0)
                {
					Application.LoadLevel("Title");
                }

				break;
		}

	}

	void OnObjectTouch(Vector3 touchData)
	{
		// touchData.z carries a gesture code, but any code counts as a press.
		Debug.Log("ButtonMain=" + touchData.z);
		m_bButtonPressed = true;
	}
}
