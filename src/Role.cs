using UnityEngine;

public class Role : MonoBehaviour {
	// label numbers of the role codes; label 0 is the show-up
	public enum Anim { PULL = 1, HIT, PULLOUT, BACK1, BACK2, ATTACK, MOVEUPDOWN, MOVEOUT, SWIPEDOWN, SWIPEUP, PLUS10 }
	// values the mole's ATTACK sends with SIGNAL
	public enum Signal { SECOND, THIRD }
	Sprite[]	m_roleSprites;
	[HideInInspector]
	public int m_eventNo;					//何かのイベントを発生させたいとき
	[HideInInspector]
	public bool m_bPauseNoEffect;			//孫要素にのみ効いてしまうPauseを無視したいとき
	[HideInInspector]
	public CodeAnimation m_cAnim = new CodeAnimation();
	
	// Use this for initialization
	void Start () {
		
	}

	// Update is called once per frame
	void Update () {
		if( Global.m_bPause || Global.m_bHalt ){
			if( m_bPauseNoEffect == false )return;
		}
		
		m_cAnim.UpdateSprite();
	}

	//sprites:画像,ctrlCodes:animationCodeの配列
	public void InitCodeAnimation(Sprite[] sprites,int[] ctrlCodes,int sortingOrder=98){
		m_roleSprites = new Sprite[sprites.Length];
		for(int i=0;i<sprites.Length;i++){
			m_roleSprites[i] = sprites[i];
		}
		SpriteRenderer	sr = GetComponent<SpriteRenderer>();
		sr.sortingOrder = sortingOrder;
		m_cAnim.Init( transform,sr,m_roleSprites,ctrlCodes,1.0f,1.0f,1.0f,1.0f,1.0f,1.0f );
	}
	public void SetPosition(Vector3 pos){
		transform.position = pos;
		m_cAnim.SyncPosition();
	}
}
