/*
 * Dressup version of the tool button. Once canMove is true, a click swaps the dressup side bar,
 * pulses stationaryGO and calls managerMethodToCall on makeupManager by name.
 */
using UnityEngine;

public class DressupClickToChangeTool : MonoBehaviour 
{

	private Vector3 stationaryPos;
	public bool canMove;
	public GameObject stationaryGO;
	private Vector2 stationaryColliderOffset;
	private Vector2 stationaryColliderSize;
	public GameObject sideBarToAppear;
	public GameObject clickableSideBarManagerGO;
	private SMS_Makeup_Dressup_ClickableSideBarManager _SMS_Makeup_Dressup_ClickableSideBarManager;
	public GameObject makeupManager;
	public string managerMethodToCall;
	void Start () 
	{
		_SMS_Makeup_Dressup_ClickableSideBarManager = clickableSideBarManagerGO.GetComponent<SMS_Makeup_Dressup_ClickableSideBarManager>();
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
			_SMS_Makeup_Dressup_ClickableSideBarManager.SwitchSideBar(sideBarToAppear);
			// The pulse goes to scale 1 first. After a 0.2 s delay it returns to the 0.660505
			// resting scale, so the object peaks larger than it rests.
			iTween.ScaleTo (stationaryGO,iTween.Hash("scale",new Vector3(1f,1f,1f),"time",0.2f,"islocal",true,"easetype",iTween.EaseType.linear));
			iTween.ScaleTo (stationaryGO,iTween.Hash("scale",new Vector3(0.660505f,0.660505f,0.660505f),"time",0.2f,"delay",0.2f,"islocal",true,"easetype",iTween.EaseType.linear));
			// SendMessage dispatches by string, so managerMethodToCall must match a method on one
			// of makeupManager's components. SendMessage also reaches non-public methods such as
			// SMS_MakeupManager.NecklaceZoom.
			makeupManager.SendMessage(managerMethodToCall);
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
