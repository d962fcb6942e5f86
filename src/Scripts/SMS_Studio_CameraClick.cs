/*
 * Makes the camera icon clickable. A press while canMove is set pulses stationaryGO up to 1.3
 * scale and back and clears canMove. It also sends makeupManager either CameraIconClick or
 * FinalCapture, chosen by isFinalCapture, with a matching sound.
 */
using UnityEngine;

public class SMS_Studio_CameraClick : MonoBehaviour {
	private Vector3 stationaryPos;
	public bool canMove;
	public GameObject stationaryGO;

	private Vector2 stationaryColliderOffset;
	private Vector2 stationaryColliderSize;
	public GameObject makeupManager;
	public bool isFinalCapture;

	private SoundController _soundController;
	// Use this for initialization
	void Start () {
		_soundController = FindObjectOfType<SoundController> ();

		stationaryPos = this.transform.localPosition;
	}
	
	/// <summary>
	/// Re-arms clicks, because OnMouseDown clears canMove and every later press needs it set to
	/// true again.
	/// </summary>
	void CanMove(){
		canMove = true;
	}
	
	// Update is called once per frame
	void Update () {
	}
	
	void OnMouseDown(){
		if (canMove && !isFinalCapture) {
			canMove = false;
			iTween.ScaleTo(stationaryGO, iTween.Hash("scale", new Vector3( 1.3f,1.3f,1.3f), "time", 0.2f, "islocal", true, "easetype", iTween.EaseType.linear ));
			// The 0.2 second delay starts the shrink back to 1 just as the 0.2 second grow ends.
			iTween.ScaleTo(stationaryGO, iTween.Hash("scale", new Vector3( 1,1,1), "time", 0.2f, "delay",0.2f,  "islocal", true, "easetype", iTween.EaseType.linear ));
			
			makeupManager.SendMessage ("CameraIconClick");
			_soundController.PlaySidebarSound ();
		} else if (canMove && isFinalCapture) {
			canMove = false;
			iTween.ScaleTo(stationaryGO, iTween.Hash("scale", new Vector3( 1.3f,1.3f,1.3f), "time", 0.2f, "islocal", true, "easetype", iTween.EaseType.linear ));
			iTween.ScaleTo(stationaryGO, iTween.Hash("scale", new Vector3( 1,1,1), "time", 0.2f, "delay",0.2f,  "islocal", true, "easetype", iTween.EaseType.linear ));
			
			makeupManager.SendMessage ("FinalCapture");
			_soundController.PlayCameraCaptureSound ();
		}
	}
	void OnMouseUp() {
		if (canMove) {
		}
	}
	
	void OnMouseOver(){
	}
}
