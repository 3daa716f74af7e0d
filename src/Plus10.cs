using UnityEngine;

public class Plus10 : MonoBehaviour {
	
	public Sprite[] m_plus10Sprites;
	
	[HideInInspector]
	public CodeAnimation m_cAnim = new CodeAnimation();
	
	
	// Use this for initialization
	void Start () {
		
		// Code animation
		m_cAnim.Init(transform, GetComponent<SpriteRenderer>(), m_plus10Sprites, ROLECTRLCODE.m_plus10Codes);
	}
	
	public void Reset()
	{
		m_cAnim.StopAndHide();
		
	}
	// Update is called once per frame
	void Update () {
		
		if(Global.m_bPause == true || Global.m_bHalt == true) { return; }
		
		m_cAnim.UpdateSprite();
	}
	
	public void SetPosition(Vector3 pos)
	{
		// Set
		transform.position = pos; 
		
		m_cAnim.SyncPosition();
	}
}
