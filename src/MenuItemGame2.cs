using UnityEngine;

public class MenuItemGame2 : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	private void OnObjectTouch(Vector3 touchData)
	{
		Debug.Log("MenuItemGame2=" + touchData.z);
		
		transform.root.gameObject.SendMessage("OnButtonPressed", 2);
		
	}	
}
