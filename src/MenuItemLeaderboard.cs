using UnityEngine;

public class MenuItemLeaderboard : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	private void OnObjectTouch(Vector3 touchData)
	{
		Debug.Log("MenuItemLeaderboard=" + touchData.z);
		
		transform.root.gameObject.SendMessage("OnButtonPressed", 5);
		
	}
}
