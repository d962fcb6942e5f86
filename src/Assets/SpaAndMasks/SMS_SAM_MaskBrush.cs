/*
 * Paints a fruit mask by stamping circle sprites while the brush is dragged over a MaskImage area.
 * The first press, even before CanMove, tells maskToAppear which mask to show and sends EyeClose
 * to manager. Each stamp is a copy of circleGO placed at circleToAppearPos and parented under a
 * ParentOfChilds container in circleParent. Once there are more than 200 stamps, the next release
 * sends CanMove to nextTool, and it does this only once.
 */
using UnityEngine;
using System.Collections;

public class SMS_SAM_MaskBrush : MonoBehaviour {
	Vector3 stationaryPos;
	public bool canMove;
	public TweenScale _tweenScale;
	public bool mouseDown;
	BoxCollider2D _boxCollider2D;
	public Vector2 moveableColliderOffset,moveableColliderSize;
	Vector2 stationaryColliderOffset,stationaryColliderSize;
	public bool isLastTool;
	public GameObject nextTool;
	public GameObject circleGO;
	public GameObject circleParent;
	public bool canDraw;
	public Vector2 currentPos;
	Vector2 previousPos;
	bool isTouched;
	public GameObject parentOfChildsGO;
	public GameObject maskToAppear;
	public string requiredMaskToAppear;
	int count;
	bool isTransferedControl;
	public GameObject manager;
	public GameObject circleToAppearPos;
	bool isFirstClick=true;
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
		if (Input.GetKeyDown(KeyCode.A))
		{
			// Pressing A destroys the stamp container and every circle under it.
			Destroy (parentOfChildsGO.gameObject);
		}
	}
	void OnMouseDown()
	{
		if (isFirstClick)
		{
			isFirstClick=false;
			maskToAppear.SendMessage(requiredMaskToAppear);
			manager.SendMessage("EyeClose");
		}
		if(canMove)
		{
			mouseDown=true;
			_tweenScale.enabled=false;
		
			_tweenScale.gameObject.transform.localScale = Vector3.one;
			_boxCollider2D.offset=moveableColliderOffset;
			_boxCollider2D.size=moveableColliderSize;
			// The container is created only if circleParent has no child with that name. If one
			// already exists, parentOfChildsGO keeps whatever it already held.
			if ( circleParent.gameObject.transform.FindChild("ParentOfChilds")) 
			{
				
			}
			else
			{
				GameObject parentOfChilds = new GameObject();
				parentOfChilds.name = "ParentOfChilds";
				parentOfChilds.transform.parent=circleParent.transform;
				parentOfChilds.transform.localPosition=Vector3.zero;
				parentOfChilds.transform.localRotation=Quaternion.Euler(Vector3.zero);
				parentOfChildsGO=parentOfChilds.gameObject;
			}
			_soundController.PlayToolBeginSound();
		}
	}
	void OnMouseUp()
	{
		if(canMove)
		{
			mouseDown=false;
			iTween.MoveTo(gameObject,iTween.Hash("position",stationaryPos,"time",MyConstants.moveBackSpeed,"islocal",true,"easetype",iTween.EaseType.linear));
			_boxCollider2D.offset=stationaryColliderOffset;
			_boxCollider2D.size=stationaryColliderSize;
			_soundController.PlayToolEndSound();
			// isTransferedControl limits the hand-off to one release, even if later releases also
			// find count above 200.
			if(count>200 && isTransferedControl==false)
			{
				isTransferedControl=true;
				nextTool.SendMessage("CanMove");
			}

		}
	}
	void OnMouseOver()
	{
	}
	void OnTriggerEnter2D(Collider2D other)
	{
		if(other.gameObject.tag=="MaskImage")
		{
			// canDraw follows overlap with a MaskImage collider: entering sets it and exiting
			// clears it.
			canDraw=true;
			if(isTouched==false)
			{
				isTouched=true;
			}
		}
	}

	void OnTriggerExit2D(Collider2D other)
	{
		if(other.gameObject.tag=="MaskImage")
		{
			canDraw=false;
		}
	}
	void OnTriggerStay2D(Collider2D other)
	{
		if (canDraw && mouseDown)
		{
			DrawImage();
		}

	}
	void OnMouseDrag()
	{
			gameObject.transform.position = Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x,Input.mousePosition.y,10f));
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
		
		yield return new WaitForSeconds(0.1f);
		iTween.MoveTo(gameObject,iTween.Hash("position",stationaryPos,"time",MyConstants.moveBackSpeed,"islocal",true,"easetype",iTween.EaseType.linear));
		_boxCollider2D.offset=stationaryColliderOffset;
		_boxCollider2D.size=stationaryColliderSize;
		
		nextTool.SendMessage("CanMove");
	}
	
	void DrawImage()
	{
		// Both OnMouseDrag and OnTriggerStay2D call this method. Comparing against the last
		// stamped position means a brush that has not moved since then adds no second circle.
		if (currentPos.x != transform.position.x || currentPos.y != transform.position.y)
		{
			
			GameObject circlePrefab = Instantiate(circleGO);
			// The stamp lands at the marker's x and y with z forced to 0, not at the brush pivot.
			circlePrefab.transform.position=new Vector3(circleToAppearPos.transform.position.x,circleToAppearPos.transform.position.y,0);
			currentPos=transform.position;
			circlePrefab.transform.parent = parentOfChildsGO.transform;
			// count is the stamp total that OnMouseUp checks against 200.
			count++;
		}
		
	}
}
