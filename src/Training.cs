/*
 * Runs the level-0 tutorial as a step machine driven from Update. StartTip arms it, Tip advances
 * m_tipBranch as shared Global state changes, and EndTip stops both prompt animations and brings
 * back the pause control. Some steps wait on Global.m_bTipOk, which each consuming step sets back
 * to false so that one true value advances only one step. The others wait on Global.m_experience
 * reaching 1, 2 and 3 in turn.
 */
using UnityEngine;

public class Training : MonoBehaviour
{
    public Sprite[] m_tipSprites;
    public Sprite[] m_deviceSprites;
    public Pause m_pause;
    public Player m_player;

    private bool m_bTip;
    private int m_tipBranch;
    private CodeAnimation m_cAnimTip = new CodeAnimation();
    private CodeAnimation m_cAnimDevice = new CodeAnimation();
    private float m_tipDelay;
    private GameObject m_camera;

	// Use this for initialization
	void Start()
	{
	    m_cAnimTip.Init(transform, GetComponent<SpriteRenderer>(), m_tipSprites, ROLECTRLCODE.m_tipCodes);

        // A child named Device must exist, or the next line fails with a null reference.
        Transform device = transform.Find("Device");
	    m_cAnimDevice.Init(device, device.gameObject.GetComponent<SpriteRenderer>(), m_deviceSprites, ROLECTRLCODE.m_deviceCodes);
	    m_cAnimDevice.SyncPosition();

        m_camera = GameObject.FindGameObjectWithTag("MainCamera");
    }
	
	// Update is called once per frame
	void Update()
	{
	    Tip();

        // m_cAnimTip
        m_cAnimTip.UpdateSprite();

        // m_cAnimDevice
        m_cAnimDevice.UpdateSprite();
	}

    public void StartTip()
    {
        // Only level 0 starts the tutorial; the last step sets the level to 1, so it does not
        // start again.
        if (Global.m_gameLevel == GAMELEVEL.TRAINING)
        {
            m_bTip = true;
            m_tipBranch = 0;
            m_pause.Hide(false);
        }
    }

    public void EndTip()
    {
        m_bTip = false;
        m_cAnimTip.StopAndHide();
        m_cAnimDevice.StopAndHide();
        m_pause.ShowUp();
    }

    private void Tip()
    {
        if (!m_bTip)
        {
            return;
        }

        switch (m_tipBranch)
        {
            case 0: // Engage.
                if (Global.m_bTipOk)
                {
                    Global.m_bTipOk = false;
                    m_player.SetPosition(new Vector3(0f, -0.14f, 0f));
                    m_player.m_cAnim.Start((int)Player.Anim.SWIPEUP);
                    // The prompt object is moved first and SyncPosition then copies that position
                    // into the tip animation; every step keeps this order.
                    transform.position = new Vector3(0.1f, -0.84f, 0f);
                    m_cAnimTip.SyncPosition();
                    m_cAnimTip.Start(0);
                    // About 0.45 seconds, counted down only while the player's swipe-up animation
                    // is stopped, between replays of the demonstration.
                    m_tipDelay = 2.75f / 6.05f;
                    m_tipBranch++;
                }
                break;

            case 1: // Head-hit daikon.
                if (Global.m_experience == 1)
                {
                    m_cAnimTip.StopAndHide();
                    m_tipBranch++;
                }
                else
                {
                    // Until experience reaches 1, the swipe-up animation replays from the same
                    // fixed position, and the delay is reset after each replay.
                    if (!m_player.m_cAnim.m_bPlaying)
                    {
                        m_tipDelay -= Time.deltaTime;
                        if (m_tipDelay <= 0)
                        {
                            m_tipDelay = 2.75f / 6.05f;
                            m_player.SetPosition(new Vector3(0f, -0.14f, 0f));
                            m_player.m_cAnim.Start((int)Player.Anim.SWIPEUP);
                        }
                    }
                }
                break;

            case 2: // Swipe daikon.
                if (Global.m_bTipOk)
                {
                    Global.m_bTipOk = false;
                    transform.position = new Vector3(0.1f, 0.56f, 0f);
                    m_cAnimTip.SyncPosition();
                    m_cAnimTip.Start(1);
                    m_tipBranch++;
                }
                break;

            case 3: // Swiped daikon.
                if (Global.m_experience == 2)
                {
                    m_cAnimTip.StopAndHide();
                    // About 1.52 seconds pass before step 4 shows the mole prompt.
                    m_tipDelay = 1.5f / 0.99f;
                    m_tipBranch++;
                }
                break;

            case 4: // OnEventBittenByMole.
                m_tipDelay -= Time.deltaTime;
                if (m_tipDelay <= 0)
                {
                    transform.position = new Vector3(0f, -0.84f, 0f);
                    m_cAnimTip.SyncPosition();
                    m_cAnimTip.Start(2);
                    m_cAnimDevice.Start(0);

                    // SendMessage calls OnEventBittenByMole on any script on the main camera;
                    // Unity logs an error if no script there has it.
                    m_camera.SendMessage("OnEventBittenByMole");
                    m_tipBranch++;
                }
                break;

            case 5: // m_experience == 3
                if (Global.m_experience == 3)
                {
                    Global.m_experience = 0;
                    Global.m_gameLevel = GAMELEVEL.BEGINNER;
                    EndTip();
                }
                break;
        }
    }
}
