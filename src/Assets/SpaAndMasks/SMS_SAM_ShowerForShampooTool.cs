/*
 * Controls a draggable shower that rinses the shampoo spots. While held, touching a collider
 * tagged "ShampooBubblesShower" turns on the water emitter at that spot. The first such touch also
 * sends WetHair to nextTool. The spots report back through BubbleRemoved. After 18 reports, the
 * tool disables its collider, and MoveBackE returns it, stops the water and sound, hides the
 * shower colliders and sends EndShampooAndShowerPanel to nextTool.
 */
using UnityEngine;
using System.Collections;

public class SMS_SAM_ShowerForShampooTool : MonoBehaviour {
	private Vector3 stationaryPos;
	public bool canMove;
	public TweenScale _tweenScale;
	public bool mouseDown;
	public GameObject stationaryGO, moveableGO;
	private BoxCollider2D _boxCollider2D;
	public Vector2 moveableColliderOffset, moveableColliderSize;
	private Vector2 stationaryColliderOffset, stationaryColliderSize;
	public bool isLastTool;
	public GameObject nextTool;

	/// <summary>
	/// Incremented only by BubbleRemoved messages from the bubble spots, not by this tool's own
	/// triggers.
	/// </summary>
	private int countBubblesRemoved;
	public EllipsoidParticleEmitter epeWaterFall;
	public GameObject parentCollidersForShower;

	/// <summary>
	/// Ensures that WetHair is sent only once, on the first spot touched.
	/// </summary>
	private bool isCollidedOnce;
	private SoundController _soundController;

	void Start () {
		_soundController = FindObjectOfType<SoundController>();
		stationaryPos = transform.localPosition;
		_boxCollider2D = GetComponent<BoxCollider2D>();
		stationaryColliderOffset = _boxCollider2D.offset;
		stationaryColliderSize = _boxCollider2D.size;
	}

	void CanMove(){
		canMove = true;
		_tweenScale.enabled = true;
	}

	void BubbleRemoved(){
		countBubblesRemoved++;

		if (countBubblesRemoved > 17) {
			// Disabling the collider ends any further trigger hits once the rinse is complete.
			_boxCollider2D.enabled = false;
			canMove = false;
			MoveBack();
		}
	}

	void Update () {}
	void OnMouseDown(){
		if (canMove) {
			mouseDown = true;
			stationaryGO.SetActive(false);
			moveableGO.SetActive(true);

			_tweenScale.enabled = false;
			_tweenScale.gameObject.transform.localScale = Vector3.one;

			_boxCollider2D.offset = moveableColliderOffset;
			_boxCollider2D.size = moveableColliderSize;

			_soundController.PlayShowerSound();
		}
	}

	void OnMouseUp(){
		if (canMove) {
			mouseDown = false;
			iTween.MoveTo(gameObject, iTween.Hash("position", stationaryPos, "time", MyConstants.moveBackSpeed, "islocal", true, "easetype", iTween.EaseType.linear));
			stationaryGO.SetActive(true);
			moveableGO.SetActive(false);
			
			_boxCollider2D.offset = stationaryColliderOffset;
			_boxCollider2D.size = stationaryColliderSize;

			_soundController.StopShowerSound();
		}
		// The water stops on every release, including when the tool is locked.
		epeWaterFall.emit = false;
	}

	void OnMouseOver(){
	}

	void OnTriggerEnter2D(Collider2D other){
		if (other.gameObject.tag == "ShampooBubblesShower" && mouseDown) {
			epeWaterFall.emit = true;
			// The emitter is parented to the spot it last touched and stays there until another
			// spot is hit.
			epeWaterFall.transform.parent = other.transform;
			epeWaterFall.transform.localPosition = new Vector3(0f, -1.5f, 0f);
			if (!isCollidedOnce) {
				isCollidedOnce = true;
				nextTool.SendMessage("WetHair");
			}
		}
	}

	void OnTriggerExit2D(Collider2D other){
	}
	void OnTriggerStay2D(Collider2D other){}

	void OnMouseDrag(){
		if (mouseDown && canMove){
			gameObject.transform.position = Camera.main.ScreenToWorldPoint(new Vector3 (Input.mousePosition.x , Input.mousePosition.y , 10));

			// The sprite is flipped only when the tool is below local y 3.5. For example, x = -1.0
			// mirrors the sprite with a 180° Y rotation and uses the fixed offset (2.45, 2.51),
			// while x = -2.0 restores the unflipped sprite and the moveable offset. At exactly
			// -1.3, the current state is kept.
			if (transform.localPosition.y < 3.5f) {
				if (transform.localPosition.x > -1.3f) {
					_boxCollider2D.offset = new Vector2(2.45f, 2.51f);
					moveableGO.transform.localRotation = Quaternion.Euler(new Vector3(0f, 180f, 0f));
				} else if (transform.localPosition.x < -1.3f) {
					_boxCollider2D.offset = moveableColliderOffset;
					moveableGO.transform.localRotation = Quaternion.Euler(new Vector3(0f, 0f, 0f));
				}
			}
		}
	}

	void MoveBack(){
		StartCoroutine(MoveBackE());
	}
	
	IEnumerator MoveBackE(){
		canMove = false;
		mouseDown = false;
		yield return new WaitForSeconds(0.1f);
		iTween.MoveTo(gameObject, iTween.Hash("position", stationaryPos, "time", MyConstants.moveBackSpeed, "islocal", true, "easetype", iTween.EaseType.linear));
		stationaryGO.SetActive(true);
		moveableGO.SetActive(false);
		
		_boxCollider2D.offset = stationaryColliderOffset;
		_boxCollider2D.size = stationaryColliderSize;
		epeWaterFall.emit = false;
		// Hiding these colliders means that no spot can restart the water after the stage ends.
		parentCollidersForShower.SetActive(false);
		nextTool.SendMessage("EndShampooAndShowerPanel");

		_soundController.StopShowerSound();
	}
}
