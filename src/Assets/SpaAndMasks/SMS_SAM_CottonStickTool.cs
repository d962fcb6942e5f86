/*
 * Drives a draggable cotton-stick tool. Once enabled it pulses; while held it swaps to its
 * moveable look and collider and follows the pointer; on release it tweens back to its rest spot.
 * Touching objects tagged CottonStickCollider sends them PimpleRemove. After more than four
 * PimpleRemoved messages, the next release ends the step by notifying nextTool and replaying the
 * finish particle.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class SMS_SAM_CottonStickTool : MonoBehaviour {

	Vector3 stationaryPos;
	public bool canMove;
	public TweenScale _tweenScale;
	public bool mouseDown;
	public GameObject stationaryGO, moveableGO;

	BoxCollider2D _boxCollider2D;
	public Vector2 moveableColliderOffset, moveableColliderSize;
	Vector2 stationaryColliderOffset, stationaryColliderSize;

	public bool isLastTool;
	public GameObject nextTool;
	int countPimpleSplash;
	public GameObject finishParticle;
	SoundController _soundController;

	void Start () {
		_soundController = FindObjectOfType<SoundController>();
		stationaryPos = transform.localPosition;

		_boxCollider2D = GetComponent<BoxCollider2D>();
		// The rest collider shape is saved here so that release can restore it after the larger
		// moveable shape has been used.
		stationaryColliderOffset = _boxCollider2D.offset;
		stationaryColliderSize = _boxCollider2D.size;
	}

	void CanMove () {
		canMove = true;
		_tweenScale.enabled = true;
	}

	void PimpleRemoved () {
		Debug.Log("Pimple Removed");
		countPimpleSplash++;
	}
	// Update is called once per frame
	void Update () {

	}

	void OnMouseDown () {
		if(canMove) {
			mouseDown = true;

			stationaryGO.SetActive(false);
			moveableGO.SetActive(true);
			_tweenScale.enabled = false;
			// Stops the idle pulse and resets the scale so the tool is not left mid-pulse.
			_tweenScale.gameObject.transform.localScale = Vector3.one;
			_boxCollider2D.offset = moveableColliderOffset;
			_boxCollider2D.size = moveableColliderSize;

		}
	}

	void OnMouseUp () {
		if(canMove) {
			mouseDown = false;

			iTween.MoveTo(gameObject,iTween.Hash("position",stationaryPos,"time",MyConstants.moveBackSpeed,"islocal",true,"easetype",iTween.EaseType.linear));
			stationaryGO.SetActive(true);
			moveableGO.SetActive(false);
			_boxCollider2D.offset = stationaryColliderOffset;
			_boxCollider2D.size = stationaryColliderSize;
			// The test is greater than 4, so the fifth PimpleRemoved is the one that finishes;
			// setting canMove false then blocks further drags.
			if(countPimpleSplash>4){
				canMove=false;
				nextTool.SendMessage("EndSteamerAndPimplePanel");
				// Deactivating and then activating restarts the particle effect even if it was
				// already active.
				finishParticle.SetActive(false);
				finishParticle.SetActive(true);
			}
		}
	}

	void OnMouseOver () {

	}

	void OnTriggerEnter2D (Collider2D other) {
		if (other.gameObject.tag == "CottonStickCollider") {
			other.SendMessage("PimpleRemove");
		}
	}

	void OnTriggerExit2D (Collider2D other) {

	}

	void OnTriggerStay2D (Collider2D other) {
	}

	void OnMouseDrag () {
		if (mouseDown) {
			// A z of 10 places the tool 10 world units in front of the camera, under the pointer.
			gameObject.transform.position = Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x,Input.mousePosition.y,10));
		}
	}
	void MoveBack () {
		StartCoroutine(MoveBackE());
	}

	IEnumerator MoveBackE () {
		yield return new WaitForSeconds(0.1f);
		iTween.MoveTo(gameObject,iTween.Hash("position",stationaryPos,"time",MyConstants.moveBackSpeed,"islocal",true,"easetype",iTween.EaseType.linear));
		stationaryGO.SetActive(true);
		moveableGO.SetActive(false);
		_boxCollider2D.offset = stationaryColliderOffset;
		_boxCollider2D.size = stationaryColliderSize;
		nextTool.SendMessage("EndSteamerAndPimplePanel");

	}
}
