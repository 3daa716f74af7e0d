/*
 * Spins the title sun 20 degrees per second about its local z axis, scaled by frame time.
 */
using UnityEngine;

public class TitleSun : MonoBehaviour
{
    private float m_speed = -20f;

	// Use this for initialization
	void Start()
	{
    }
	
	// Update is called once per frame
	void Update()
	{
	    transform.Rotate(Vector3.forward * m_speed * Time.deltaTime, Space.Self);
	}
}
