/*
 * Lets the player drag an eraser tool that destroys any tagged object it starts to overlap while
 * the mouse is held. Start caches the resting local position and collider shape. OnMouseDown swaps
 * in the movable collider and plays the start sound. OnMouseDrag follows the pointer only while
 * mouseDown is set. OnMouseUp tweens the tool home, restores the collider and plays the end sound.
 * Nothing responds until CanMove sets canMove.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class SMS_Makeup_RemoverTool:MonoBehaviour
{
	Vector3 stationaryPos;
	public bool canMove;
    public bool mouseDown;
	BoxCollider2D _boxCollider2D;
	public Vector2 moveableColliderOffset;
	public Vector2 moveableColliderSize;
	Vector2 stationaryColliderOffset;
	Vector2 stationaryColliderSize;


	public bool isLastTool;
	public GameObject nextTool;
    public string strColliderTag;
    SoundController _soundController;
    // Use this for initialization
    void Start () 
	{
        _soundController = FindObjectOfType<SoundController>();

        // Local position, matching the "islocal" return tweens.
        stationaryPos = transform.localPosition;
        _boxCollider2D = GetComponent<BoxCollider2D>();

        // Cached so the resting collider can be restored after a press swaps in the movable shape.
        stationaryColliderOffset = _boxCollider2D.offset;
        stationaryColliderSize = _boxCollider2D.size;

    }

    private void CanMove()
    {
        canMove = true;
    }
	// Update is called once per frame
    void Update()
    {
    }

    private void OnMouseDown()
    {
        if (canMove)
        {
            mouseDown = true;
            // The larger collider is in place only while the tool is held, so OnTriggerEnter2D can
            // reach the tagged objects with the movable shape.
            _boxCollider2D.offset = moveableColliderOffset;
            _boxCollider2D.size = moveableColliderSize;
            _soundController.PlayToolBeginSound();
        }
    }

    private void OnMouseUp()
    {
        if (canMove)
        {
            mouseDown = false;
            // The tool returns over MyConstants.moveBackSpeed seconds, and mouseDown is already
            // false, so anything it passes over on the way is not destroyed.
            iTween.MoveTo(gameObject, iTween.Hash("position", stationaryPos, "time", MyConstants.moveBackSpeed, "islocal", true, "easetype", iTween.EaseType.linear));
            _boxCollider2D.offset= stationaryColliderOffset;
            _boxCollider2D.size=stationaryColliderSize;
            _soundController.PlayToolEndSound();

        }
    }

    private void OnMouseOver()
    {

    }

     void OnTriggerEnter2D(Collider2D other)
    {
		// Removal happens only when an overlap begins; a tagged object already overlapping when
		// the press starts survives until it leaves and re-enters.
		if (other.gameObject.tag == strColliderTag && mouseDown)
        {
			Destroy(other.gameObject);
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
        // Unlike the brushes, movement also needs mouseDown, which is set only when canMove was
        // true at press time.
        if(canMove && mouseDown)
        {
            gameObject.transform.position = Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, 10f));

        }
    }

	void MoveBack()
	{
		StartCoroutine(MoveBackE());
	}

	IEnumerator MoveBackE()
	{
		yield return new WaitForSeconds(0.1f);
		 // After a 0.1 second delay, tweens home and restores the resting collider.
		 iTween.MoveTo(gameObject, iTween.Hash("position", stationaryPos, "time", MyConstants.moveBackSpeed, "islocal", true, "easetype", iTween.EaseType.linear));
         _boxCollider2D.offset= stationaryColliderOffset;
         _boxCollider2D.size=stationaryColliderSize;

	}
}
