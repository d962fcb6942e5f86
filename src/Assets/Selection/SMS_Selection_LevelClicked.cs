using UnityEngine;

public class SMS_Selection_LevelClicked : MonoBehaviour {

    public GameObject manager;
	public string managerMethodToCall;

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}

	void OnMouseDown () {
		Debug.Log(transform.gameObject.name);
		// Calls the named method, public or private, on every component of manager. With no
		// receiver, Unity logs an error.
		manager.SendMessage(managerMethodToCall);
	}
}
