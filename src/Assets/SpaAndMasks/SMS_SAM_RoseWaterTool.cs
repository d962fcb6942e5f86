/*
 * Drives a spray tool that is dragged onto colliders tagged "RoseWaterCollider" and tapped to
 * spray them. CanDetach arrives by message; it tells nextTool to ClearMask and unlocks dragging. A
 * trigger hit latches the tool to that collider, disables the collider, destroys its Hint child
 * and shows tapHint. Each tap while latched runs SprayPressedE, and the third tap chains into
 * ResetSprayToolE. That routine returns the tool and, once three colliders are done, sends the
 * method named in sendMessageMethodToCall to nextTool. The mouseUp and isReturned flags keep the
 * tool locked until the press that ended a spot is released.
 */
using UnityEngine;
using System.Collections;

public class SMS_SAM_RoseWaterTool : MonoBehaviour {
	private Vector3 stationaryPos;
	public bool canMove;
	public TweenScale _tweenScale;
	public bool mouseDown;
	public GameObject stationaryParent;
	public GameObject stationaryGO, moveableGO;
	private BoxCollider2D _boxCollider2D;
	public Vector2 moveableColliderOffset, moveableColliderSize;
	private Vector2 stationaryColliderOffset, stationaryColliderSize;
	public bool isLastTool;
	public GameObject nextTool;
	public string sendMessageMethodToCall;
	public GameObject roseWaterCollidersParent;
	public GameObject roseWaterParticles;
	private bool isCollided;
	/// <summary>
	/// Set by a tap and cleared on release, so holding the press down counts as only one spray.
	/// </summary>
	private bool isPressed;
	/// <summary>
	/// Taps on the current collider; it is capped at 3 and reset to 0 when the tool returns.
	/// </summary>
	private int pressedCount;
	/// <summary>
	/// Colliders reached so far; each one counts once, because its BoxCollider2D is disabled on
	/// entry.
	/// </summary>
	private int colliderCount;
	public GameObject tapHint;
	private bool isReturned;
	/// <summary>
	/// Ensures that the hand-off message is sent only once.
	/// </summary>
	private bool panelProcessed;
	private SoundController _soundController;
	/// <summary>
	/// Starts true because no press is in progress; ResetSprayToolE reads it to decide whether
	/// dragging can resume immediately.
	/// </summary>
	private bool mouseUp = true;

	void Start () {
		_soundController = FindObjectOfType<SoundController>();
		stationaryPos = transform.localPosition;
		_boxCollider2D = GetComponent<BoxCollider2D>();
		stationaryColliderOffset = _boxCollider2D.offset;
		stationaryColliderSize = _boxCollider2D.size;
	}

	void CanDetach(){
		nextTool.SendMessage("ClearMask");
		canMove = true;
		_tweenScale.enabled = true;
	}

	void Update () {}
	void OnMouseDown(){
		mouseUp = false;
		if (canMove) {
			// The target colliders are active only while the tool is held, so they cannot be hit
			// while it rests.
			roseWaterCollidersParent.SetActive(true);

			mouseDown = true;
			stationaryGO.SetActive(false);
			moveableGO.SetActive(true);

			_tweenScale.enabled = false;
			_tweenScale.gameObject.transform.localScale = Vector3.one;
			
			_boxCollider2D.offset = moveableColliderOffset;
			_boxCollider2D.size = moveableColliderSize;

			_soundController.PlayToolBeginSound();
		}
		// A tap counts only while the tool is latched, when no tap is already held, and when fewer
		// than 3 sprays have been made on this spot.
		if (!canMove && isCollided && !isPressed && pressedCount < 3) {
			isPressed = true;
			pressedCount++;
			tapHint.SetActive(false);
			StartCoroutine(SprayPressedE());
		}
	}

	IEnumerator SprayPressedE(){
		roseWaterParticles.SetActive(true);
		_soundController.PlaySpraySound();
		yield return new WaitForSeconds(0.3f);
		roseWaterParticles.SetActive(false);
		// After the third spray's 0.3 s burst, the spot is finished and the tool goes home.
		if (pressedCount > 2) {
			StartCoroutine(ResetSprayToolE());
			
		}

	}

	IEnumerator ResetSprayToolE(){
		yield return new WaitForSeconds(0.1f);
		tapHint.SetActive(false);
		transform.parent = stationaryParent.transform;
		iTween.MoveTo(gameObject, iTween.Hash("position", stationaryPos, "time", MyConstants.moveBackSpeed, "islocal", true, "easetype", iTween.EaseType.linear));
		stationaryGO.SetActive(true);
		moveableGO.SetActive(false);
		
		_boxCollider2D.offset = stationaryColliderOffset;
		_boxCollider2D.size = stationaryColliderSize;
		// The state is cleared only after the return tween's duration has passed.
		yield return new WaitForSeconds(MyConstants.moveBackSpeed);
		isCollided = false;
		pressedCount = 0;
		isPressed = false;
		isReturned = true;

		// If the finishing tap is still held, canMove is left false, and OnMouseUp unlocks it
		// through isReturned instead.
		if (mouseUp) {
			canMove = true;
		}

		// For the third collider (colliderCount 3), this branch locks the tool for good and hands
		// off to nextTool.
		if (colliderCount > 2 && !panelProcessed) {
			panelProcessed = true;
			canMove = false;
			roseWaterCollidersParent.SetActive(false);
			nextTool.SendMessage(sendMessageMethodToCall);
			_soundController.PlayDoneEffectSound();
		}
	}

	void OnMouseUp(){
		mouseUp = true;
		if (canMove) {
			mouseDown = false;
			iTween.MoveTo(gameObject, iTween.Hash("position", stationaryPos, "time", MyConstants.moveBackSpeed, "islocal", true, "easetype", iTween.EaseType.linear));
			stationaryGO.SetActive(true);
			moveableGO.SetActive(false);

			_boxCollider2D.offset = stationaryColliderOffset;
			_boxCollider2D.size = stationaryColliderSize;

			roseWaterCollidersParent.SetActive(false);

			_soundController.PlayToolEndSound();
		}
		if (!canMove && isCollided && isPressed) {
			isPressed = false;
			tapHint.SetActive(true);
		}
		// This handles the case where a release arrives after ResetSprayToolE ran while the press
		// was still held.
		if (isReturned && colliderCount < 3) {
			canMove = true;
		}
	}

	void OnMouseOver(){
	}

	void OnTriggerEnter2D(Collider2D other){
		if (other.gameObject.tag == "RoseWaterCollider" && !isCollided) {
			colliderCount++;
			// Each target collider must have a child named "Hint", otherwise the chained
			// .gameObject access fails.
			Destroy(other.gameObject.transform.FindChild("Hint").gameObject);
			canMove = false;
			isCollided = true;
			transform.parent = other.transform;
			iTween.MoveTo(gameObject, iTween.Hash("position", new Vector3(0f, -1.94f, -1f), "time", MyConstants.moveBackSpeed, "islocal", true, "easetype", iTween.EaseType.linear));
			// Disabling the collider prevents this spot from being hit and counted again.
			other.gameObject.GetComponent<BoxCollider2D>().enabled = false;
			_boxCollider2D.offset = stationaryColliderOffset;
			_boxCollider2D.size = stationaryColliderSize;

			tapHint.SetActive(true);
			isReturned = false;

			_soundController.PlayToolAttachSound();
		}
	}

	void OnTriggerExit2D(Collider2D other){
		
	}
	void OnTriggerStay2D(Collider2D other){}

	void OnMouseDrag(){
		if (mouseDown && canMove){
			gameObject.transform.position = Camera.main.ScreenToWorldPoint(new Vector3 (Input.mousePosition.x , Input.mousePosition.y , 10));
		}
	}

	/// <summary>
	/// Has no caller in this class; when reached by message, it sends EndHoneyMaskPanel to
	/// nextTool.
	/// </summary>
	void MoveBack(){
		StartCoroutine(MoveBackE());
	}
	
	IEnumerator MoveBackE(){
		yield return new WaitForSeconds(0.1f);
		transform.parent = stationaryParent.transform;
		iTween.MoveTo(gameObject, iTween.Hash("position", stationaryPos, "time", MyConstants.moveBackSpeed, "islocal", true, "easetype", iTween.EaseType.linear));
		stationaryGO.SetActive(true);
		moveableGO.SetActive(false);

		_boxCollider2D.offset = stationaryColliderOffset;
		_boxCollider2D.size = stationaryColliderSize;
		nextTool.SendMessage("EndHoneyMaskPanel");
	}
}
