using UnityEngine;

public class TitleScreenshot : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	void OnScreenTouch(Vector2 pos){
		Debug.Log("OnScreenTouch().pos=" + pos);
	}
}
