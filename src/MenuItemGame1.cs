using UnityEngine;

public class MenuItemGame1 : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	private void OnObjectTouch(Vector3 touchData)
	{
		Debug.Log("MenuItemGame1=" + touchData.z);
		
		transform.root.gameObject.SendMessage("OnButtonPressed", 1);
		
	}	
}
