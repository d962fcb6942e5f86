/*
 * Makes a tool that reacts to clicks once enabled: it plays a tap sound, asks the sidebar manager
 * to show its assigned sidebar, and pulses stationaryGO from 1.1 back down to 0.7987101 over 0.4
 * seconds.
 */
using UnityEngine;

public class SMS_Studio_ClickToChangeTool : MonoBehaviour {

	Vector3 stationaryPos;
	public bool canMove;
	public GameObject stationaryGO;

	Vector2 stationaryColliderOffset;
	Vector2 stationaryColliderSize;


	public GameObject sideBarToAppear;
	public GameObject clickableSideBarManagerGO;
	SMS_Makeup_Studio_ClickableSideBarManager _SMS_Makeup_Studio_ClickableSideBarManager;

	public GameObject makeupManager;


	SoundController _soundController;



	void Start () {
		_soundController = FindObjectOfType<SoundController>();
		_SMS_Makeup_Studio_ClickableSideBarManager = clickableSideBarManagerGO.GetComponent<SMS_Makeup_Studio_ClickableSideBarManager>();
		stationaryPos = transform.localPosition;
	}
	
	/// <summary>
	/// CanMove is private, so it can only be reached by name through Unity messaging or Invoke;
	/// until it runs, clicks do nothing.
	/// </summary>
	void CanMove () {
		canMove = true;
	}

	// Update is called once per frame
	void Update () {
		
	}

	void OnMouseDown () {
		if(canMove){
			_soundController.PlayButtonTapSound();

			_SMS_Makeup_Studio_ClickableSideBarManager.SwitchSideBar(sideBarToAppear);
			iTween.ScaleTo(stationaryGO, iTween.Hash("scale",new Vector3(1.1f,1.1f,1.1f), "time", 0.2f,"islocal",true, "easetype", iTween.EaseType.linear));
			// The 0.2 s delay starts this tween just as the first one ends, which gives a
			// grow-then-shrink pulse.
			iTween.ScaleTo(stationaryGO, iTween.Hash("scale",new Vector3(0.7987101f,0.7987101f,0.7987101f), "time", 0.2f, "delay", 0.2f,"islocal",true, "easetype", iTween.EaseType.linear));
		}
	}

	void OnMouseUp () {
		if(canMove){
		}
	}

	void OnMouseOver () {
		
	}
}
