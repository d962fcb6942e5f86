/*
 * Drives a drag tool that the player drops onto objects tagged "PimpleCollider" and then flicks
 * away to remove them. Another object sends CanMove to unlock it. Pressing swaps in the moveable
 * sprite and collider shape. A trigger hit latches the tool onto the pimple, and CanRemoveE
 * samples a start pointer position 0.3 s later. OnMouseDrag measures drags against that start. A
 * drag of more than 10 pixels runs RemoverResetE, which splashes the pimple, returns the tool and
 * counts the removal. The fifth removal hands control to nextTool.
 */
using UnityEngine;
using System.Collections;

public class SMS_SAM_PimpleRemoverTool : MonoBehaviour {
	/// <summary>
	/// Local rest position taken in Start; the return tweens move back to it in local space, so the
	/// tool is reparented to stationaryParent first where needed.
	/// </summary>
	private Vector3 stationaryPos;
	public bool canMove;
	public TweenScale _tweenScale;
	public bool mouseDown;
	public GameObject stationaryGO, moveableGO;
	private BoxCollider2D _boxCollider2D;
	public Vector2 moveableColliderOffset, moveableColliderSize;
	/// <summary>
	/// Saved in Start so that the collider can be restored after the moveable shape has been
	/// applied.
	/// </summary>
	private Vector2 stationaryColliderOffset, stationaryColliderSize;
	public GameObject stationaryParent;
	public bool isLastTool;
	public GameObject nextTool;

	/// <summary>
	/// True from the moment the tool latches onto a pimple until RemoverResetE finishes.
	/// </summary>
	private bool isCollided;
	/// <summary>
	/// Gates flick detection: false during the 0.3 s settle delay and after a flick, until the
	/// reset completes.
	/// </summary>
	private bool canRemove;

	private Vector3 previousPos, currentPos;
	private float distance;

	public GameObject otherGO;

	/// <summary>
	/// Removals finished so far; when it passes 4, the hand-off to nextTool runs.
	/// </summary>
	private int pimpleRemoveCount;

	public GameObject finishParticle;

	private SoundController _soundController;

	void Start () {
		_soundController = FindObjectOfType<SoundController>();
		stationaryPos = transform.localPosition;
		_boxCollider2D = GetComponent<BoxCollider2D>();
		stationaryColliderOffset = _boxCollider2D.offset;
		stationaryColliderSize = _boxCollider2D.size;
	}

	/// <summary>
	/// Reached only by SendMessage from another object; the pulsing scale tween marks the tool as
	/// ready.
	/// </summary>
	void CanMove(){
		canMove = true;
		_tweenScale.enabled = true;
	}

	void Update () {}
	void OnMouseDown(){
		if (canMove) {
			mouseDown = true;
			stationaryGO.SetActive(false);
			moveableGO.SetActive(true);

			_tweenScale.enabled = false;
			// Disabling the tween leaves whatever partial scale it had reached, so the scale is
			// snapped back to one.
			_tweenScale.gameObject.transform.localScale = Vector3.one;

			_boxCollider2D.offset = moveableColliderOffset;
			_boxCollider2D.size = moveableColliderSize;

			_soundController.PlayToolBeginSound();
		}
		// While latched, a press only records currentPos; the flick check in OnMouseDrag measures
		// from previousPos instead.
		if (!canMove && isCollided) {
			currentPos = Input.mousePosition;
		}
	}

	void OnMouseUp(){
		if (canMove) {
			mouseDown = false;
			transform.parent = stationaryParent.transform;
			iTween.MoveTo(gameObject, iTween.Hash("position", stationaryPos, "time", MyConstants.moveBackSpeed, "islocal", true, "easetype", iTween.EaseType.linear));
			stationaryGO.SetActive(true);
			moveableGO.SetActive(true);

			_boxCollider2D.offset = stationaryColliderOffset;
			_boxCollider2D.size = stationaryColliderSize;

			_soundController.PlayToolEndSound();
		}
		// When latched, releasing restores only the collider shape; the tool stays on the pimple.
		if (!canMove && isCollided) {
			_boxCollider2D.offset = stationaryColliderOffset;
			_boxCollider2D.size = stationaryColliderSize;
		}
		if (isCollided) {
			
		}
	}

	void OnMouseOver(){
	}

	void OnTriggerEnter2D(Collider2D other){
		if (other.gameObject.tag == "PimpleCollider" && !isCollided) {
			// Retagging means this pimple no longer matches the tag check, so it cannot latch the
			// tool a second time.
			other.gameObject.tag = "CottonStickCollider";

			canRemove = false;
			isCollided = true;
			// With canMove false, OnMouseDrag stops following the pointer and only measures
			// distance for the flick.
			canMove = false;
			// After the reparent, the tween below targets a fixed local offset on the pimple.
			transform.parent = other.transform;
			iTween.MoveTo(gameObject, iTween.Hash("position", new Vector3(0.841f, -0.3889999f, 0f), "time", 0.1f, "islocal", true, "easetype", iTween.EaseType.linear));
			StartCoroutine(CanRemoveE());
			otherGO = other.gameObject;

			_soundController.PlayToolAttachSound();
		}
	}

	IEnumerator CanRemoveE(){
		yield return new WaitForSeconds(0.3f);
		// Sampled after the delay, so pointer movement during the snap tween is not counted toward
		// the flick.
		previousPos = Input.mousePosition;
		canRemove = true;
	}

	void OnTriggerExit2D(Collider2D other){
		if (other.gameObject.tag == "PimpleCollider" && isCollided) {
			
		}
	}
	void OnTriggerStay2D(Collider2D other){}

	void OnMouseDrag(){
		if (mouseDown && canMove){
			gameObject.transform.position = Camera.main.ScreenToWorldPoint(new Vector3 (Input.mousePosition.x , Input.mousePosition.y , 10));
		}

		if (isCollided && canRemove) {
			currentPos = Input.mousePosition;
			// Both points are Input.mousePosition, so this is in screen pixels. For example, a
			// start of (100,200) and a pointer at (110,206) give about 11.7, which is a flick. A
			// pointer at (106,208) gives exactly 10, which is not.
			distance = Vector3.Distance(previousPos, currentPos);
			if (distance > 10) {
				canRemove = false;
				transform.localPosition = new Vector3(1.5f, -0.7f, 0f);
				iTween.MoveTo(gameObject, iTween.Hash("position", new Vector3(1.5f, -0.7f, 0f), "time", MyConstants.moveBackSpeed, "islocal", true, "easetype", iTween.EaseType.linear));

				StartCoroutine(RemoverResetE());
				_soundController.PlayToolDetachSound();
			}
		} 
	}

	IEnumerator RemoverResetE(){
		// SendMessage requires a PimpleSplash receiver on the pimple, and it runs before the wait
		// so that the splash plays while the tool pulls away.
		otherGO.SendMessage("PimpleSplash");
		yield return new WaitForSeconds(0.5f);

		mouseDown = false;
		transform.parent = stationaryParent.transform;
		iTween.MoveTo(gameObject, iTween.Hash("position", stationaryPos, "time", MyConstants.moveBackSpeed, "islocal", true, "easetype", iTween.EaseType.linear));
		stationaryGO.SetActive(true);
		moveableGO.SetActive(true);

		// The collider is restored and the flags cleared only after the return tween has had time
		// to finish.
		yield return new WaitForSeconds(MyConstants.moveBackSpeed);
		_boxCollider2D.offset = stationaryColliderOffset;
		_boxCollider2D.size = stationaryColliderSize;

		canRemove = true;
		isCollided = false;
		canMove = true;


		pimpleRemoveCount++;
		// With a count above 4, the fifth removal triggers this; canMove stays false afterwards,
		// so the tool cannot be picked up again.
		if (pimpleRemoveCount > 4) {
			Debug.Log("All pimple has been removed");
			canMove = false;
			nextTool.SendMessage("CanMove");
			// Toggling off and then on restarts the particle object even if it is already active.
			finishParticle.SetActive(false);
			finishParticle.SetActive(true);
			_soundController.PlayDoneEffectSound();
		}

	}

	/// <summary>
	/// Has no caller in this class and is reached by message; it does not reparent or clear the
	/// latch flags before it unlocks nextTool.
	/// </summary>
	void MoveBack(){
		StartCoroutine(MoveBackE());
	}
	
	IEnumerator MoveBackE(){
		yield return new WaitForSeconds(0.1f);
		iTween.MoveTo(gameObject, iTween.Hash("position", stationaryPos, "time", MyConstants.moveBackSpeed, "islocal", true, "easetype", iTween.EaseType.linear));
		stationaryGO.SetActive(true);
		moveableGO.SetActive(true);

		_boxCollider2D.offset = stationaryColliderOffset;
		_boxCollider2D.size = stationaryColliderSize;
		nextTool.SendMessage("CanMove");
	}
}
