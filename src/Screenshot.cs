using UnityEngine;

public class Screenshot : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	public void Take(){
		string filepath = "Screenshot" + System.DateTime.Now.Ticks.ToString() + ".png";
		Application.CaptureScreenshot(filepath) ;
		Debug.Log("Screenshot.Take()-" + Application.persistentDataPath  + "/" + filepath);
	}
}
