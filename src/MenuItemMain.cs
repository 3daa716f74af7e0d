using UnityEngine;

public class MenuItemMain : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	private void OnObjectTouch(Vector3 touchData)
	{
		Debug.Log("MenuItemMain=" + touchData.z);
		
		transform.root.gameObject.SendMessage("OnButtonPressed", 2);
		
	}	
}
