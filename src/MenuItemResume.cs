using UnityEngine;

public class MenuItemResume : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	private void OnObjectTouch(Vector3 touchData)
	{
		Debug.Log("MenuItemResume=" + touchData.z);
		
		transform.root.gameObject.SendMessage("OnButtonPressed", 1); // 'transform.root' is receiver
	}
}
