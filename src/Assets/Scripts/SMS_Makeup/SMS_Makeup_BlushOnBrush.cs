/*
 * Lets the player drag a blush brush over a face and leave stamped circle sprites where it touches
 * the target area. Pressing the mouse enlarges the collider and makes sure a "ParentOfChilds"
 * container exists under circleParent. Dragging moves the brush to the pointer, and while it
 * overlaps a collider tagged strColliderTag each new position stamps a copy of circleGO[circleNo]
 * into that container. Releasing tweens the brush back to where it sat at Start and restores the
 * collider. Nothing responds until CanMove has set canMove.
 */
using UnityEngine;
using System.Collections;

public class SMS_Makeup_BlushOnBrush : MonoBehaviour 
{
	/// <summary>
	/// Local position captured in Start; every return tween targets it.
	/// </summary>
	private Vector3 stationaryPos;
	public bool canMove;
	public bool mouseDown;

	private BoxCollider2D _boxCollider2D;
	public Vector2 moveableColliderOffset;
	public Vector2 moveableColliderSize;

	private Vector2 stationaryColliderOffset;
	private Vector2 stationaryColliderSize;

	public GameObject[] circleGO;
	public GameObject circleParent;

	public bool canDraw;
	public Vector2 currentPos;
	private Vector2 previousPos;

	public GameObject parentOfChildsGO;

	public int circleNo;

	private bool isTransferedControl;

	public GameObject manager;

	public string strColliderTag;

	/// <summary>
	/// Stamps are placed at this transform's x and y, not at the brush pivot.
	/// </summary>
	public Transform circleGeneratePos;

	public GameObject blushOnSideBar;

	public GameObject [] blushImages;
	public GameObject [] blushIconImages;

	GameObject go;

	private SoundController _soundController;

	void Start () 
	{
		_soundController = FindObjectOfType<SoundController>();
		stationaryPos = transform.localPosition;

		_boxCollider2D = GetComponent<BoxCollider2D>();
		stationaryColliderOffset = _boxCollider2D.offset;
		stationaryColliderSize = _boxCollider2D.size;
	}

	/// <summary>
	/// colorNo must be a valid index into both arrays, and blushIconImages must be at least as long
	/// as blushImages; everything is hidden first so only the chosen pair stays visible.
	/// </summary>
	public void ChangeColor(int colorNo)
	{
		for (int i = 0; i < blushImages.Length; i++)
		{
			blushImages[i].SetActive(false);
			blushIconImages[i].SetActive(false);
		}

		blushImages[colorNo].SetActive(true);
		blushIconImages[colorNo].SetActive(true);
	}

	void CanMove()
	{
		canMove = true;
	}

	void ClearMask()
	{
		Destroy(parentOfChildsGO.gameObject);
	}

	void Update () 
	{
		if (Input.GetKeyDown(KeyCode.A))
		{
			ClearMask();
		}

		if (Input.GetKeyDown(KeyCode.Q))
		{
			
		}

		if (Input.GetKeyDown(KeyCode.W))
		{
			
		}
	}

	private void OnMouseDown()
	{
		if (canMove)
		{
			mouseDown = true;
			_boxCollider2D.offset = moveableColliderOffset;
			_boxCollider2D.size = moveableColliderSize;
			_soundController.PlayToolBeginSound();

			// An existing container is reused; otherwise parentOfChildsGO is pointed at a fresh
			// one so stamps still have a parent after ClearMask destroyed the old one.
			if (circleParent.gameObject.transform.FindChild("ParentOfChilds"))
			{

			}
			else
			{
				GameObject parentOfChilds = new GameObject();
				parentOfChilds.name = "ParentOfChilds";
				parentOfChilds.transform.parent = circleParent.transform;
				parentOfChilds.transform.localPosition = Vector3.zero;
				parentOfChilds.transform.localRotation = Quaternion.Euler(Vector3.zero);
				parentOfChildsGO = parentOfChilds.gameObject;
			}
		}
	}



	private void OnMouseUp()
	{
		if (canMove)
		{
			mouseDown = false;
			iTween.MoveTo(gameObject, iTween.Hash("position", stationaryPos, "time", MyConstants.moveBackSpeed, "islocal", true, "easetype", iTween.EaseType.linear));
			_boxCollider2D.offset = stationaryColliderOffset;
			_boxCollider2D.size = stationaryColliderSize;
			_soundController.PlayToolEndSound();

		}
	}

	void OnMouseOver()
	{
	}

	void OnTriggerEnter2D(Collider2D other) 
	{
		if (other.gameObject.tag == strColliderTag)
		{
			canDraw = true;



			blushOnSideBar.SendMessage("ChangeToBeMaskedImage");
		}

		// Instantiate names each copy after its prefab, so this name check keeps circles made from
		// the same prefab as the latest stamp go and removes those made from another circleGO
		// entry while the brush is held.
		if (other.gameObject.tag == "CheeksMaskCircle")
		{
			if (mouseDown)
			{
				if (go.gameObject.name != other.gameObject.name)
				{
					Destroy(other.gameObject);
				}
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

	void OnTriggerStay2D(Collider2D other) 
	{
		if (canDraw)
		{
			if (mouseDown)
			{
				DrawImage();
			}
		}
	}


	void OnMouseDrag()
	{
		if (canMove)
			gameObject.transform.position = Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, 10.0f));

		if (currentPos.x != transform.position.x || currentPos.y != transform.position.y)
		{
			if (canDraw)
			{
				if (mouseDown)
				{
					DrawImage();
				}
			}
		}
	}



	void MoveBack()
	{
		StartCoroutine (MoveBackE()); 
	}

	/// <summary>
	/// Same return as OnMouseUp, but after a 0.1 second delay and without clearing mouseDown or
	/// playing a sound.
	/// </summary>
	IEnumerator MoveBackE()
	{
		yield return new WaitForSeconds(0.1f); 
		iTween.MoveTo(gameObject, iTween.Hash("position", stationaryPos, "time", MyConstants.moveBackSpeed, "islocal", true, "easetype", iTween.EaseType.linear));
		_boxCollider2D.offset = stationaryColliderOffset;
		_boxCollider2D.size = stationaryColliderSize;
	}


	void DrawImage()
	{
		// OnTriggerStay2D and OnMouseDrag can both call this in one frame; currentPos holds the
		// brush position at the last stamp, so a call without movement adds nothing. Example: a
		// stamp at (1,2) sets currentPos to (1,2), and a stay call still at (1,2) is skipped until
		// a drag moves the brush.
		if (currentPos.x != transform.position.x || currentPos.y != transform.position.y)
		{
			 go = Instantiate(circleGO[circleNo]);
			go.transform.position = new Vector3( circleGeneratePos.transform.position.x, circleGeneratePos.transform.position.y, 0);
			currentPos = transform.position;
			
			go.transform.parent = parentOfChildsGO.transform;
		}
	}
}
