/*
 * Moves its object toward the target given to StartTracing, one step per Update, until it is
 * within 0.1 units. EndTracing then snaps it onto the target and clears the flag that IsTracing
 * reports. With facing on, the object also turns toward the target, and the collider type picks
 * the step rule. Awake's call to EndTracing only resets state, since nothing is tracing yet that
 * could be snapped.
 */
using UnityEngine;

public class Tracing2D : MonoBehaviour
{
    private bool m_bTracing;
    private Vector3 m_tracingTargetPos;
    private bool m_bFacingDirection;
    private int m_colliderType;
    private float m_rotationTime;

    [HideInInspector] public int m_temp = 0;
    [HideInInspector] public float m_rotationSpeed = 1f;
    [HideInInspector] public float m_moveSpeed = 1f;

    // Use this for initialization
    void Awake()
    {
        EndTracing();
    }
	
	// Update is called once per frame
	void Update()
	{
    	Tracing();
	}

    public void StartTracing(Vector3 targetPos = new Vector3(), bool bFacingDirection = true, int colliderType = 2)
    {
        m_bTracing = true;
        m_tracingTargetPos = targetPos;
        m_bFacingDirection = bFacingDirection;
        m_colliderType = colliderType;
        m_rotationTime = 0f;
    }

    public void EndTracing()
    {
        // Check finished, set position to target pos.
        if (m_bTracing)
        {
            transform.position = m_tracingTargetPos;
        }

        m_bTracing = false;
    }

    private void Tracing()
    {
        if (!m_bTracing)
        {
            return;
        }

        // Rotation.
        if (m_bFacingDirection)
        {
            // Points from the target to the object; zeroing x and y below reduces the look
            // rotation to a turn about z.
            Vector3 dir = transform.position - m_tracingTargetPos;
            Debug.Log("Tracing()-dir=" + dir);

            Quaternion look = Quaternion.LookRotation(dir, Vector3.forward);
            look.x = 0f;
            look.y = 0f;

            // Slerp clamps the growing m_rotationTime at 1, so the turn completes within 1 /
            // m_rotationSpeed seconds, which is 1 second at the default.
            m_rotationTime += Time.deltaTime * m_rotationSpeed;
            transform.rotation = Quaternion.Slerp(transform.rotation, look, m_rotationTime);

            // Movement.
            float distance = Vector3.Distance(transform.position, m_tracingTargetPos);
            Debug.Log("Tracing()-Distance=" + distance);

            // Types 0 and 1 neither move the object nor end tracing.
            switch (m_colliderType)
            {
                case 0: // Player,
                    break;
                case 1: // BoxCollider2D
                    break;
                case 2: // CircleCollider2D
                    if (distance > 0.1f)
                    {
                        // Each frame covers 1 / m_moveSpeed of the remaining gap, not scaled by
                        // frame time: speed 4 with 2 units left steps 0.5, and speed 1 lands on
                        // the target in one frame.
                        dir = dir / m_moveSpeed;
                        transform.position = transform.position - dir;
                    }
                    else
                    {
                        EndTracing();
                    }
                    break;
                case 3: // EdgeCollider2D
                    // Travels along its own up axis at m_moveSpeed units per second. The step is
                    // cut to the remaining distance, so a 0.5 step with 0.3 left becomes 0.3.
                    Vector3 deltaMove = transform.up * Time.deltaTime * m_moveSpeed;
                    if (deltaMove.magnitude > distance)
                    {
                        deltaMove = deltaMove * (distance / deltaMove.magnitude);
                    }

                    if (distance > 0.1f)
                    {
                        transform.position += deltaMove;
                    }
                    else
                    {
                        EndTracing();
                    }
                    break;
            }
        }
        // No rotation.
        else
        {
            Vector3 dir = m_tracingTargetPos - transform.position;
            Debug.Log("Tracing()-dir=" + dir);

            float distance = Vector3.Distance(m_tracingTargetPos, transform.position);
            Debug.Log("Tracing()-distance=" + distance);

            if (distance > 0.1f)
            {
                dir = dir / m_moveSpeed;
                transform.position += dir;
            }
            else
            {
                EndTracing();
            }
        }
    }

    public bool IsTracing()
    {
        return m_bTracing;
    }
}
