/*
 * Runs a snake that crosses one road horizontally. StartMove puts it just off-screen on a randomly
 * chosen side, at the road's height. After a random wait, move slides it across until it passes
 * the far edge, and EndMove hides it. Position is driven through the CodeAnimation's m_initPos.
 * Touches are stored for other code to read, and -1 in m_touchSwipeDir means no swipe.
 */
using UnityEngine;

public class Snake : MonoBehaviour {
	public Sprite[]	m_snakeSprites;			//ヘビ画像
	float	m_moveSpeed = 16.0f/20.0f;		//移動スピード
	[HideInInspector]
	public CodeAnimation m_cAnim = new CodeAnimation();
	[HideInInspector]
	public int	m_roadNo=1;					//どの道の高さに出現するか
	[HideInInspector]
	public bool	m_bMove;					//移動中か
	float m_moveDelay;					//出現までの待ち時間
	float m_moveBoundLeftX;				//完全に画面外に出る左端のX位置
	float m_moveBoundRightX;			//完全に画面外に出る右端のX位置
	int m_moveDir;						//ヘビの進行方向
	int m_moveBranch;					//ヘビの状態
	Vector3				m_screenWorldRange;		//画面サイズ
	SpriteRenderer		m_renderer;
	[HideInInspector]
	public int m_touchSwipeDir  = -1;
	[HideInInspector]
	public Vector2 m_touchPos = Vector2.zero;
	
	// Use this for initialization
	void Start () {
		m_screenWorldRange = Global.GetScreenWorldRange();
		m_renderer = GetComponent<SpriteRenderer>();
		m_cAnim.Init(  transform,m_renderer,m_snakeSprites,ROLECTRLCODE.m_snakeCodes,1.0f,1.0f,1.0f,1.0f,1.0f,1.0f );
		//ここから左右出現設定
		m_moveBoundLeftX = -m_screenWorldRange.x -m_renderer.bounds.size.x/2;
		m_moveBoundRightX = m_screenWorldRange.x +m_renderer.bounds.size.x/2;
		int[] sortingOrders = new int[]{0,3,6,9};
		// m_roadNo must be 0 to 3, since it indexes this table and roadPosY. The order is set only
		// here, so changing the road later keeps the old order.
		m_renderer.sortingOrder = sortingOrders[m_roadNo];
	}
	public void Reset(){
		EndMove();
		m_touchSwipeDir  = -1;
	}

	// Update is called once per frame
	void Update () {
		if( Global.m_bPause==false && Global.m_bHalt==false )move();
		m_cAnim.UpdateSprite();
	}

	public void StartMove(){
		float[] roadPosY = new float[]{0.0f,0.34f,-0.52f,-1.39f};
		m_bMove = true;
		m_moveBranch = 0;
		// Random.Range with ints gives 150 to 249, so at 1/33 s each the wait is about 4.5 to 7.5
		// s.
		m_moveDelay = Random.Range(150,250)*(1.0f/33.0f);			//登場するまでの待ち時間
		// 0 means moving left from the right edge and 1 means moving right from the left edge. The
		// same value is passed to m_cAnim.Start as the code number.
		m_moveDir = Random.Range(0,100)%2;
		float startPosX;
		if( m_moveDir == 0 ){								//進行が左ならスタートは右端
			startPosX = m_moveBoundRightX;
		}else{
			startPosX = m_moveBoundLeftX;
		}
		transform.position = new Vector3(startPosX,roadPosY[m_roadNo],0);
		m_cAnim.SyncPosition();
		m_cAnim.Start(m_moveDir);
	}
	public void EndMove(){
		m_bMove = false;
		m_cAnim.StopAndHide();
		transform.position = new Vector3(m_moveBoundLeftX,0,0);
	}
	void move(){
		if( m_bMove == false )return;
		switch(m_moveBranch){
		case 0:
			m_moveDelay -= Time.deltaTime;
			if( m_moveDelay <= 0.0f ){
				m_moveBranch = 1;
			}
			break;
		case 1:
			if( m_moveDir == 0 ){						//右から出た場合、右から左
				float setX = m_cAnim.m_initPos.x - m_moveSpeed*Time.deltaTime;
				if( setX <= m_moveBoundLeftX ){			//左端まで
					EndMove();
				}else{
					m_cAnim.m_initPos.x = setX;
				}
			}else{										//左から出た場合、左から右
				float setX = m_cAnim.m_initPos.x + m_moveSpeed*Time.deltaTime;
				if( setX >= m_moveBoundRightX ){		//右端まで
					EndMove();
				}else{
					m_cAnim.m_initPos.x = setX;
				}
			}
			break;
		}
	}
	//タッチされたとき
	void OnObjectTouch(Vector3 touchData){	//z=move direction
		Debug.Log("OnObjectTouch().touchData=" + touchData);
		// While paused or halted, a touch is discarded by storing -1 instead of its direction.
		if( Global.m_bPause || Global.m_bHalt ){
			m_touchSwipeDir = -1;
		}else{
			m_touchSwipeDir = (int)touchData.z;
			m_touchPos.x = touchData.x;
			m_touchPos.y = touchData.y;
		}
	}
}
