/*
 * Drives the rinse shower. After CanMove it can be held and dragged, which swaps in its moveable
 * sprite and plays the shower sound. It counts entries into colliders tagged MaskCircle, and on
 * each release with more than 100 it sends CanDetach to nextTool. MoveBack returns it home after
 * 0.1 s and sends CanMove to nextTool instead.
 */
using UnityEngine;
using System.Collections;

public class SMS_SAM_MaskShowerTool : MonoBehaviour {
		Vector3 stationaryPos;
	public bool canMove;
	public TweenScale _tweenScale;
	public bool mouseDown;
	public GameObject stationaryGO,moveableGO;
	BoxCollider2D _boxCollider2D;
	public Vector2 moveableColliderOffset,moveableColliderSize;
	Vector2 stationaryColliderOffset,stationaryColliderSize;
	public bool isLastTool;
	public GameObject nextTool;
	int count;
	SoundController _soundController;
	// Use this for initialization
	void Start () {
		_soundController = FindObjectOfType<SoundController>();
		stationaryPos=transform.localPosition;
		_boxCollider2D=GetComponent<BoxCollider2D>();
		stationaryColliderOffset=_boxCollider2D.offset;
		stationaryColliderSize=_boxCollider2D.size;

	}
	void CanMove()
	{
		
		canMove=true;
		_tweenScale.enabled=true;
	}
	// Update is called once per frame
	void Update () {
	}
	void OnMouseDown()
	{
		if(canMove)
		{
			// Circles react to the name MaskShowerTool. The tool carries that name only while
			// held, so circles fade only during a press. Release sets the name back to MaskShower.
			gameObject.name = "MaskShowerTool";
			mouseDown=true;
			stationaryGO.SetActive(false);
			moveableGO.SetActive(true);
			_tweenScale.enabled=false;
			_tweenScale.gameObject.transform.localScale=Vector3.one;
			_boxCollider2D.offset=moveableColliderOffset;
			_boxCollider2D.size=moveableColliderSize;
			_soundController.PlayShowerSound();
		}
	}
	void OnMouseUp()
	{
		if(canMove)
		{
			gameObject.name = "MaskShower";
			mouseDown=false;
			iTween.MoveTo(gameObject,iTween.Hash("position",stationaryPos,"time",MyConstants.moveBackSpeed,"islocal",true,"easetype",iTween.EaseType.linear));
			stationaryGO.SetActive(true);
			moveableGO.SetActive(false);
			_boxCollider2D.offset=stationaryColliderOffset;
			_boxCollider2D.size=stationaryColliderSize;
			_soundController.StopShowerSound();
			// Nothing latches this check, so every release after the count passes 100 sends
			// CanDetach again.
			if (count>100)
			{
				nextTool.SendMessage("CanDetach");
				
			}
		}
	}
	void OnMouseOver()
	{
	}
	void OnTriggerEnter2D(Collider2D other)
	{
		if(other.gameObject.tag=="MaskCircle")
		{
			// This counts overlap entries, so brushing the same circle twice before it is
			// destroyed counts it twice.
			count++;
		}
	}

	void OnTriggerExit2D(Collider2D other)
	{
	}
	void OnTriggerStay2D(Collider2D other)
	{
	}
	void OnMouseDrag()
	{
		if(mouseDown)
		{
			gameObject.transform.position = Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x,Input.mousePosition.y,10f));
		}

	}
	void MoveBack()
	{
		
		StartCoroutine(MoveBackE());
	}
	IEnumerator MoveBackE()
	{
		
		yield return new WaitForSeconds(0.1f);
		iTween.MoveTo(gameObject,iTween.Hash("position",stationaryPos,"time",MyConstants.moveBackSpeed,"islocal",true,"easetype",iTween.EaseType.linear));
		
		stationaryGO.SetActive(true);
		moveableGO.SetActive(false);
		_boxCollider2D.offset=stationaryColliderOffset;
		_boxCollider2D.size=stationaryColliderSize;
		
		nextTool.SendMessage("CanMove");
		_soundController.StopShowerSound();
	}
}
