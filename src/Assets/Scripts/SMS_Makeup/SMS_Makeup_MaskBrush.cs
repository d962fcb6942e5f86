/*
 * Lets the player drag a brush that leaves a trail of stamped prefab copies while the mouse is
 * held and the brush overlaps a collider tagged strColliderTag. Start records the resting local
 * position and collider shape. OnMouseDown swaps in the larger movable collider and makes sure a
 * "ParentOfChilds" container exists under circleParent. The drag and trigger-stay callbacks both
 * call DrawImage, which parents each stamp into that container. OnMouseUp tweens the brush home
 * and restores the collider. Nothing responds until CanMove sets canMove, and stamping also needs
 * canDraw from the trigger callbacks.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class SMS_Makeup_MaskBrush : MonoBehaviour {

	
	Vector3 stationaryPos;
	public bool canMove;
    public TweenScale _tweenScale;
    public bool mouseDown;
	BoxCollider2D _boxCollider2D;
	public Vector2 moveableColliderOffset;
	public Vector2 moveableColliderSize;
	Vector2 stationaryColliderOffset;
	Vector2 stationaryColliderSize;

	public GameObject circleGO;
	public GameObject circleParent;
	public bool canDraw;
    public Vector2 currentPos;
    Vector2 previousPos;
	bool isTouched;

	public GameObject parentOfChildsGO;

	public string requiredMaskToAppear;
    
    bool isTransferedControl;

	public GameObject manager;
	public string strColliderTag;
    SoundController _soundController;
    // Use this for initialization
    void Start()
    {
        _soundController = FindObjectOfType<SoundController>();
        // Stored as a local position because the return tweens pass "islocal" true, even though
        // dragging writes the world position.
        stationaryPos = transform.localPosition;
        _boxCollider2D = GetComponent<BoxCollider2D>();

		// Cached so OnMouseUp and MoveBackE can put back the resting collider shape after a press
		// swaps in moveableColliderOffset and moveableColliderSize.
		stationaryColliderOffset = _boxCollider2D.offset;
		stationaryColliderSize = _boxCollider2D.size;


    }

    /// <summary>
    /// Until this runs, every mouse callback ignores input; it also starts the scale tween on
    /// _tweenScale.
    /// </summary>
    private void CanMove()
    {
        canMove = true;
        _tweenScale.enabled = true; 

    }
	// Update is called once per frame
    void Update()
    {
		if(Input.GetKeyDown(KeyCode.A))
		{
        	// Destroying the container removes every stamp at once; the next OnMouseDown finds no
        	// "ParentOfChilds" child and builds a fresh one.
        	Destroy(parentOfChildsGO.gameObject);
		}
        
    }

    private void OnMouseDown()
    {
        if (canMove)
        {
            mouseDown = true;
           
            // The scale tween is stopped and the scale reset to 1 so the brush keeps a steady size
            // while it is held.
            _tweenScale.enabled = false;
            _tweenScale.gameObject.transform.localScale = Vector3.one;
            _boxCollider2D.offset= moveableColliderOffset;
            _boxCollider2D.size= moveableColliderSize;

            // FindChild searches only direct children by name, so one container is reused across
            // strokes until it is destroyed.
            if(!circleParent.gameObject.transform.FindChild("ParentOfChilds"))
            {
            var parentOfChilds = new GameObject();
            parentOfChilds.name = "ParentOfChilds";
            parentOfChilds.transform.parent=circleParent.transform;
            parentOfChilds.transform.localPosition=Vector3.zero;
            parentOfChilds.transform.localRotation = Quaternion.Euler(Vector3.zero);
            parentOfChildsGO = parentOfChilds.gameObject;

            }


        }        
    }

	private void OnMouseUp()
	{
        if (canMove)
        {
            mouseDown=false;
            // mouseDown is cleared first, which stops OnTriggerStay2D and OnMouseDrag from
            // stamping during the return tween.
            iTween.MoveTo(gameObject, iTween.Hash("position", stationaryPos, "time", MyConstants.moveBackSpeed, "islocal", true, "easetype", iTween.EaseType.linear));
            _boxCollider2D.offset= stationaryColliderOffset;
            _boxCollider2D.size=stationaryColliderSize;


        }
	}

	private void OnMouseOver()
	{	

	}

	 void OnTriggerEnter2D(Collider2D other)
    	{
			// Only the tagged collider enables drawing; overlaps with any other collider leave
			// canDraw unchanged.
			if (other.gameObject.tag == strColliderTag)
        	{
				canDraw = true;
				if(isTouched==false)
				{
				isTouched = true;

				}
			}
		}


	 void OnTriggerExit2D(Collider2D other)
    	{
			if (other.gameObject.tag == strColliderTag)
        	{
				canDraw = false;
			}
		} 

	 /// <summary>
	 /// Runs every physics step while the overlap lasts, so it fires even without mouse motion;
	 /// DrawImage's position check keeps a still brush from stacking copies.
	 /// </summary>
	 void OnTriggerStay2D(Collider2D other)
    	{
			if(canDraw && mouseDown)
			{
				DrawImage();
			}
		}  

	void OnMouseDrag()
    {
        if (canMove)
            gameObject.transform.position = Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, 10f));

        // Example: with currentPos (1, 2) and the brush at (1, 2.1) the positions differ, so a
        // stamp is placed if drawing is allowed.
        if (currentPos.x != transform.position.x || currentPos.y != transform.position.y)
        {
                if (canDraw && mouseDown)
                {
                    DrawImage();

                }
        }

    }

	void MoveBack()
	{
		StartCoroutine(MoveBackE());
	}

	IEnumerator MoveBackE()
	{
		// The 0.1 second delay comes before the tween and the collider restore.
		yield return new WaitForSeconds(0.1f);
		 iTween.MoveTo(gameObject, iTween.Hash("position", stationaryPos, "time", MyConstants.moveBackSpeed, "islocal", true, "easetype", iTween.EaseType.linear));
         _boxCollider2D.offset= stationaryColliderOffset;
         _boxCollider2D.size=stationaryColliderSize;

	}

	void DrawImage()
    {
        // currentPos changes only when a stamp is made, so this compares against the last stamped
        // position; because floats are compared exactly, any nonzero move makes a new stamp.
        if (currentPos.x != transform.position.x || currentPos.y != transform.position.y)
        {
            var ParticleGO = Instantiate(circleGO);
            // The offset sets the stamp's position relative to the brush pivot, and z is forced to
            // 0; for example, a brush at (2, 1, 5) stamps at (1.45, 1.5, 0).
            ParticleGO.transform.position = new Vector3(gameObject.transform.position.x - 0.55f,
                                           gameObject.transform.position.y + 0.5f, 0);
            currentPos = transform.position;
            // Assigning transform.parent keeps the stamp's world position, so it stays where it
            // was placed inside the container.
            ParticleGO.transform.parent = parentOfChildsGO.transform;


        }
    }
    
}
