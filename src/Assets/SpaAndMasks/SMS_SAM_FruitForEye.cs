/*
 * Lets a fruit slice be picked up, dragged onto an empty eye slot, left there, and later pulled
 * off and thrown away. Messages that arrive by name drive each stage. CanMove allows dragging. A
 * trigger hit on a slot named LeftSideEye or RightSideEye parents the fruit to that slot and
 * reports ShowerToolEnable to fruitTrayParent. CanDetach allows removal, and on release the fruit
 * flies out to one side. One second later it reports DetachCountMethod and destroys itself.
 */
using UnityEngine;
using System.Collections;

public class SMS_SAM_FruitForEye : MonoBehaviour {
	Vector3 stationaryPos;
	public bool canMove;
	public TweenScale _tweenScale;
	public bool mouseDown;
	public GameObject stationaryGO;
	public GameObject moveableGO;
	BoxCollider2D _boxCollider2D;
	public Vector2 moveableColliderOffset, moveableColliderSize;
	Vector2 stationaryColliderOffset, stationaryColliderSize;
	public bool isLastTool;
	public bool canDetach;
	GameObject otherColliderGO;
	public GameObject fruitTrayParent;
	bool isCollided;
	public GameObject leftHint, rightHint;
	public bool showHint;
	SoundController _soundController;
	// Use this for initialization
	void Start () {
		_soundController = FindObjectOfType<SoundController>();
		// Records the resting local position and the collider shape it has there, so a release or
		// MoveBack can restore both.
		stationaryPos = transform.localPosition;
		_boxCollider2D = GetComponent<BoxCollider2D>();
		stationaryColliderOffset = _boxCollider2D.offset;
		stationaryColliderSize = _boxCollider2D.size;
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
		if (canMove)
		{
			mouseDown = true;
			_tweenScale.enabled = false;
			_tweenScale.gameObject.transform.localScale = Vector3.one;

			stationaryGO.SetActive(false);
			moveableGO.SetActive(true);
			// While the fruit is held, the moveable sprite and its collider shape replace the
			// stationary ones, so trigger hits use the held shape.
			_boxCollider2D.offset = moveableColliderOffset;
			_boxCollider2D.size = moveableColliderSize;
			_soundController.PlayToolBeginSound();
		}
	}
	void OnMouseUp()
	{
		if (canMove)
		{
			mouseDown = false;
			iTween.MoveTo(gameObject, iTween.Hash("position", stationaryPos, "time", MyConstants.moveBackSpeed, "islocal", true, "easetype", iTween.EaseType.linear));
			stationaryGO.SetActive(true);
			moveableGO.SetActive(false);
			_boxCollider2D.offset = stationaryColliderOffset;
			_boxCollider2D.size = stationaryColliderSize;
			_soundController.PlayToolEndSound();
		}

		// Attaching clears canMove, so once a fruit sits on an eye only this branch runs on
		// release.
		if (canDetach)
		{
			Debug.Log("Detached");
			_soundController.PlayToolDetachSound();
			if (otherColliderGO.name == "LeftSideEye")
			{
				// The fruit is a child of the eye by now, so this target is local to the eye: a
				// left-eye fruit goes to x = -7 and a right-eye fruit goes to x = 7.
				iTween.MoveTo(gameObject, iTween.Hash("position", new Vector3(-7, -3, 0), "time", 0.7f, "islocal", true, "easetype", iTween.EaseType.linear));
				StartCoroutine(DestroyThisGameObjectE());
				// Disabling the collider ends further mouse events, so a second release cannot
				// start another coroutine and count the fruit twice.
				_boxCollider2D.enabled = false;

			}
			else	if (otherColliderGO.name == "RightSideEye")
			{
				iTween.MoveTo(gameObject, iTween.Hash("position", new Vector3(7, -3, 0), "time", 0.7f, "islocal", true, "easetype", iTween.EaseType.linear));
				StartCoroutine(DestroyThisGameObjectE());
				_boxCollider2D.enabled = false;
			}
		}
	}
	IEnumerator DestroyThisGameObjectE()
	{
		yield return new WaitForSeconds(1.0f);
		fruitTrayParent.SendMessage("DetachCountMethod");
		Destroy(gameObject);
	}
	void OnMouseOver()
	{
	}
	void OnTriggerEnter2D(Collider2D other)
	{
		if (!isCollided)
		{
			if (other.gameObject.name == "LeftSideEye" || other.gameObject.name == "RightSideEye")
			{
				// A slot with no children is free. The first fruit to reach it becomes its child,
				// and any later fruit passing over it is ignored.
				if (other.transform.childCount < 1)
				{
					// isCollided is never reset, so each fruit attaches only once. Clearing
					// canMove stops the drag that brought it here.
					isCollided = true;
					otherColliderGO = other.gameObject;
					canMove = false;
					transform.parent = other.transform;
					iTween.MoveTo(gameObject, iTween.Hash("position", new Vector3(0, 0, -1), "time", 0.5f, "islocal", true, "easetype", iTween.EaseType.linear));	
					StartCoroutine(WaitFewMomentsForFruityEffectE());
					fruitTrayParent.SendMessage("ShowerToolEnable");
					_soundController.PlayToolAttachSound();
				}
			}
		}
	}
	void CanDetach()
	{
		canDetach=true;
		Debug.Log("NowCanDetach: "+gameObject.name);
		if (showHint)
		{
			if (otherColliderGO.name == "LeftSideEye")
			{
				
				leftHint.SetActive(true);
			}
			else if (otherColliderGO.name == "RightSideEye")
			{
				rightHint.SetActive(true);
			}

		}
	}
	IEnumerator WaitFewMomentsForFruityEffectE()
	{
		yield return new WaitForSeconds(3.0f);
	}
	void OnTriggerExit2D(Collider2D other)
	{
	}
	void OnTriggerStay2D(Collider2D other)
	{
	}
	void OnMouseDrag()
	{
		if(canMove)		
		{
		if( mouseDown)
		{
			gameObject.transform.position = Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x,Input.mousePosition.y,10f));
		}
		}
		if (canDetach)
		{
			gameObject.transform.position = Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, 10f));
			if (showHint)
			{
				leftHint.SetActive(false);
				rightHint.SetActive(false);
			}
		}
	}
	void MoveBack()
	{
		
		StartCoroutine(MoveBackE());
	}
	IEnumerator MoveBackE()
	{
		yield return new WaitForSeconds(0.1f);
		iTween.MoveTo(gameObject, iTween.Hash("position", stationaryPos, "time", MyConstants.moveBackSpeed, "islocal", true, "easetype", iTween.EaseType.linear));
		
		stationaryGO.SetActive(true);
		moveableGO.SetActive(false);
		_boxCollider2D.offset = stationaryColliderOffset;
		_boxCollider2D.size = stationaryColliderSize;
	}
	
}
