/*
 * A tappable pause button: a tap hides it and sets Global.m_bPause, ShowUp shows it again and
 * clears the flag, and Hide(false) hides it without pausing.
 */
using UnityEngine;

public class Pause : MonoBehaviour {

	private CircleCollider2D m_collider;
	
	// Use this for initialization
	void Start () {
	
		m_collider = GetComponent<CircleCollider2D>();
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	public void ShowUp()
	{
		renderer.enabled = true;
		m_collider.enabled = true;
		
		Global.m_bPause = false;
	}
	
	public void Hide(bool bPause = true)
	{
		renderer.enabled = false;
		m_collider.enabled = false;
		
		Global.m_bPause = bPause;
	}
	
	private void OnObjectTouch(Vector3 touchData)
	{
		Debug.Log("OnObjectTouch()-Pause");
		Hide();
	}
}
