/*
 * Drives a drag-to-draw eye shade brush. A press enlarges the collider, plays a sound and makes
 * sure a stamp container exists. Dragging makes the brush follow the cursor, and while its trigger
 * overlaps a collider tagged strColliderTag it stamps clones of a circle prefab into that
 * container. Entering that collider also tells lipstickSideBar, by message, to run
 * ChangeToBeMaskedImage. ChangeColor shows one brush image at a time, and while the mouse is held,
 * overlapped mask circles from a different prefab are removed. Releasing tweens the brush back to
 * the position and collider shape recorded in Start.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class SMS_Makeup_EyeShadeTool : MonoBehaviour
{

    private Vector3 stationaryPos;
    public bool canMove;
    public bool mouseDown;
    BoxCollider2D _boxCollider2D;
    public Vector2 moveableColliderOffset;
    public Vector2 moveableColliderSize;
    Vector2 stationaryColliderOffset;
    Vector2 stationaryColliderSize;
    public GameObject stationaryGO;
    public GameObject moveableGO;
    public GameObject[] circleGO;
    public GameObject circleParent;
    public bool canDraw;
    public Vector2 currentPos;
    Vector2 previousPos;
    public GameObject parentOfChildsGO;
    public int circleNo;
    bool isTransferedControl;
    public GameObject manager;
    public string strColliderTag;
    public Transform circleGeneratePos;
    public GameObject[] eyeShadeBrushImages;
    public GameObject lipstickSideBar;
    GameObject go;

    SoundController _soundController;

    // Use this for initialization
    void Start()
    {
        _soundController = FindObjectOfType<SoundController>();

        // The resting local position and the starting collider shape are stored here for the
        // resets in OnMouseUp and MoveBackE.
        stationaryPos = transform.localPosition;
        _boxCollider2D = GetComponent<BoxCollider2D>();
        stationaryColliderOffset = _boxCollider2D.offset;
        stationaryColliderSize = _boxCollider2D.size;

    }

    //called by LipstickSideBar
    public void ChangeColor(int colorNo)
    {
        // Hides every brush image and then shows only the one at colorNo, so colorNo must be a
        // valid index into eyeShadeBrushImages.
        for (int i = 0; i < eyeShadeBrushImages.Length; i++)
        {
            eyeShadeBrushImages[i].SetActive(false);
        }
        eyeShadeBrushImages[colorNo].SetActive(true);
    }

    /// <summary>
    /// Until this runs, canMove keeps its Inspector value. While it is false, presses never set
    /// mouseDown, so nothing is drawn.
    /// </summary>
    void CanMove()
    {
        canMove = true;
    }

    void ClearMask()
    {
        // Destroys the container of stamps, which erases everything drawn so far. Pressing A in
        // Update calls it.
        Destroy(parentOfChildsGO.gameObject);
    }
    // Update is called once per frame
    void Update()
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



    void OnMouseDown()
    {
        if (canMove == true)
        {
            mouseDown = true;
            // The press keeps stationaryGO shown and does not switch to moveableGO; only the
            // collider changes to its in-hand shape.
            stationaryGO.SetActive(true);
            _boxCollider2D.offset = moveableColliderOffset;
            _boxCollider2D.size = moveableColliderSize;
            
            _soundController.PlayToolBeginSound();
			// A new container is made and stored only when circleParent has no child with this
			// name.
			if (circleParent.gameObject.transform.FindChild ("ParentOfChilds")) {
				
			} else {
				GameObject parentOfChilds = new GameObject();
				parentOfChilds.name = "ParentOfChilds";
				parentOfChilds.transform.parent = circleParent.transform;
				parentOfChilds.transform.localPosition = Vector3.zero;
				parentOfChilds.transform.localRotation = Quaternion.Euler (Vector3.zero);
				parentOfChildsGO = parentOfChilds.gameObject;		
			}
				
        }
    }

    void OnMouseUp()
    {
        if (canMove == true)
        {
            mouseDown = false;
            // Tweens the brush back in local space, linearly, over MyConstants.moveBackSpeed
            // seconds.
            iTween.MoveTo(gameObject, iTween.Hash("position", stationaryPos, "time", MyConstants.moveBackSpeed, "islocal", true, "easetype", iTween.EaseType.linear));
            stationaryGO.SetActive(true);
            _boxCollider2D.offset = stationaryColliderOffset;
            _boxCollider2D.size = stationaryColliderSize;
            
            _soundController.PlayToolEndSound();
        }
    }



    void OnMouseOver()
    {
        if (canMove == true)
        {

        }
    }


    void OnTriggerEnter2D(Collider2D other)
    {
        if (other.gameObject.tag == strColliderTag)
        {
            canDraw = true;
            // SendMessage calls the method with that name on lipstickSideBar's components. This
            // happens on every entry, not just the first.
            lipstickSideBar.SendMessage("ChangeToBeMaskedImage");
        }
        //the mask circles destroy each other when they overlap
        if(other.gameObject.tag == "EyeShadeMaskCircle")
        {
            if(mouseDown == true)
            {
                // Instantiate names each clone after its prefab with "(Clone)" added, so this
                // removes overlapped circles from a different prefab than the latest stamp in go
                // and keeps those from the same prefab.
                if(go.gameObject.name != other.gameObject.name)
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
        // Runs on each physics step during overlap, so stamping continues even while the pointer
        // is held still.
        if (canDraw == true && mouseDown == true)
        {
            DrawImage();
        }
    }



    void OnMouseDrag()
    {
        if (canMove == true)
            gameObject.transform.position = Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, 10));
        if (currentPos.x != transform.position.x || currentPos.y != transform.position.y)
        {
            if (canDraw == true && mouseDown == true)
            {
                DrawImage();
            }
        }
    }

    void MoveBack()
    {
        StartCoroutine(MoveBackE());
    }

    /// <summary>
    /// After 0.1 seconds, resets like OnMouseUp, but also hides moveableGO and plays no sound.
    /// </summary>
    IEnumerator MoveBackE()
    {
        yield return new WaitForSeconds(0.1f);
        iTween.MoveTo(gameObject, iTween.Hash("position", stationaryPos, "time", MyConstants.moveBackSpeed, "islocal", true, "easetype", iTween.EaseType.linear));
        stationaryGO.SetActive(true);
        moveableGO.SetActive(false);
        _boxCollider2D.offset = stationaryColliderOffset;
        _boxCollider2D.size = stationaryColliderSize;
    }

    void DrawImage()
    {
        // For example, with currentPos at (1, 2), a brush still at (1, 2) stamps nothing; at (1,
        // 2.2) it stamps, and currentPos becomes (1, 2.2).
        if (currentPos.x != transform.position.x || currentPos.y != transform.position.y)
        {
				go = Instantiate (circleGO [circleNo]);
				go.transform.position = new Vector3 (circleGeneratePos.transform.position.x, circleGeneratePos.transform.position.y, 0);

            currentPos = transform.position;
            // Assigning parent keeps the world position, so the stamp stays at circleGeneratePos
            // with z set to 0.
            go.transform.parent = parentOfChildsGO.transform;
        }
    }
	
}
