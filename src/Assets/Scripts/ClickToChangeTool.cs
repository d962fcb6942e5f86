/*
 * Tappable tool button that swaps the makeup side bar and gives itself a short pulse. Clicks do
 * nothing until canMove is true, either from the inspector or through CanMove.
 */
using UnityEngine;

public class ClickToChangeTool : MonoBehaviour 
{

	private Vector3 stationaryPos;
	public bool canMove;
	public GameObject stationaryGO;
	private Vector2 stationaryColliderOffset;
	private Vector2 stationaryColliderSize;
	public GameObject sideBarToAppear;
	public GameObject clickableSideBarManagerGO;
	private SMS_Makeup_ClickableSideBarManager _SMS_Makeup_ClickableSideBarManager;
	private SoundController _soundController;

	void Start () 
	{
		// Looked up once here, and OnMouseDown calls it without a null check, so a SoundController
		// must be in the scene before the first click.
		_soundController=FindObjectOfType<SoundController>();
		_SMS_Makeup_ClickableSideBarManager = clickableSideBarManagerGO.GetComponent<SMS_Makeup_ClickableSideBarManager>();
		stationaryPos=this.transform.localPosition;
	}

	void CanMove()
	{
		canMove=true;
	}
	void Update () 
	{
		
	
	}

	void OnMouseDown()
	{
		if(canMove)
			{
			_SMS_Makeup_ClickableSideBarManager.SwitchSideBar(sideBarToAppear);
			// The first tween grows stationaryGO to 1.3 over 0.2 s. The second waits that same 0.2
			// s before shrinking it back to 1, so the two tweens make one pulse.
			iTween.ScaleTo (stationaryGO,iTween.Hash("scale",new Vector3(1.3f,1.3f,1.3f),"time",0.2f,"islocal",true,"easetype",iTween.EaseType.linear));
			iTween.ScaleTo (stationaryGO,iTween.Hash("scale",new Vector3(1f,1f,1f),"time",0.2f,"delay",0.2f,"islocal",true,"easetype",iTween.EaseType.linear));
			_soundController.PlayButtonTapSound();
		}
	}

	void OnMouseUp()
	{
		if(canMove)
		{

		}
	}
	void OnMouseOver()
	{
	}
}
