/*
 * Controls the soap applicator that starts the cleaning sequence. After CanMove the applicator can
 * be grabbed. Pressing shows the hint, activates the face soap colliders, sends EyeClose to
 * manager and starts the bubble emitter. Dragging it into objects tagged SoapBubblesCollider
 * reveals their bubbles and retags them SoapBubblesShower for the later shower step. The eighth
 * such collider locks the tool, returns it home and sends CanMove to nextTool; releasing before
 * that just stops emission and tweens the tool back.
 */
using System.Collections;
using UnityEngine;

public class SMS_SAM_SoapTool : MonoBehaviour
{
    #region Fields

    private Vector3 stationaryPos;
    public bool canMove;
    public TweenScale _tweenScale;
    public bool mouseDown;

    public GameObject stationaryGO;
    public GameObject moveableGO;

    private BoxCollider2D _boxCollider2D;

    public Vector2 moveableColliderOffset;
    public Vector2 moveableColliderSize;

    Vector2 stationaryColliderOffset;
    Vector2 stationaryColliderSize;

    public bool isLastTool;
    public GameObject nextTool;

    public GameObject shampooHintParent;
    /// <summary>
    /// Number of distinct bubble colliders touched. Retagging each one on first contact stops it
    /// from being counted twice.
    /// </summary>
    int count;

    public EllipsoidParticleEmitter epeSoapBubble;
    public GameObject manager;
    public GameObject faceSoapColliders;
    private SoundController _soundController;

    #endregion Fields

    private void Start()
    {
        _soundController = FindObjectOfType<SoundController>();
        stationaryPos = transform.localPosition;
        _boxCollider2D = GetComponent<BoxCollider2D>();
        stationaryColliderOffset = _boxCollider2D.offset;
        stationaryColliderSize = _boxCollider2D.size;
    }

    void CanMove()
    {
        canMove = true;
        _tweenScale.enabled = true;
    }




    void Update()
    {
     
    }

    private void OnMouseDown()
    {
        if (canMove)
        {
            // Activated on press and left active by every path in this class.
            faceSoapColliders.SetActive(true);
            manager.SendMessage("EyeClose");
            epeSoapBubble.emit = true;
            shampooHintParent.SetActive(true);
            mouseDown = true;
            stationaryGO.SetActive(false);
            moveableGO.SetActive(true);
            _tweenScale.enabled = false;
            _tweenScale.gameObject.transform.localScale = Vector3.one;

            _boxCollider2D.offset = moveableColliderOffset;
            _boxCollider2D.size = moveableColliderSize;

            _soundController.PlayToolBeginSound();
        }
    }

    private void OnMouseUp()
    {
        // Emission stops on every release, even when canMove is already false after the step has
        // ended.
        epeSoapBubble.emit = false;
        if (canMove)
        {
            shampooHintParent.SetActive(false);
            mouseDown = false;
            iTween.MoveTo(this.gameObject, iTween.Hash("position", stationaryPos, "time",
              MyConstants.moveBackSpeed, "islocal", true, "easetype", iTween.EaseType.linear));
            stationaryGO.SetActive(true);
            moveableGO.SetActive(true);
            _boxCollider2D.offset = stationaryColliderOffset;
            _boxCollider2D.size = stationaryColliderSize;
            _soundController.PlayToolEndSound();
        }
    }

    private void OnMouseOver()
    {
    }

    void OnTriggerEnter2D(Collider2D other)
    {
        if(other.gameObject.tag == "SoapBubblesCollider")
        {
            // Collider.SendMessage reaches the collider's GameObject; SMS_SAM_SoapBubbles answers
            // ShampooBubbles by showing its bubble sprite.
            other.SendMessage("ShampooBubbles");
            // The new tag both prevents recounting and is the tag the soap shower tool reacts to.
            other.gameObject.tag = "SoapBubblesShower";
            count++;
            _soundController.PlayShampoSoapSound();
            // A count above 7 means the eighth collider ends the step.
            if(count > 7)
            {
                MoveBack();
            }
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
        if (mouseDown && canMove)
        {
            gameObject.transform.position = Camera.main.
                ScreenToWorldPoint(new Vector3(Input.mousePosition.x,
                Input.mousePosition.y, 10));
        }

    }

    void MoveBack()
    {
        StartCoroutine(MoveBackE());
    }

    IEnumerator MoveBackE()
    {
        canMove = false;
        mouseDown = false;
        // canMove and mouseDown are cleared first, so a release during this 0.5 s wait skips
        // OnMouseUp's return and leaves the return to this coroutine.
        yield return new WaitForSeconds(0.5f);
        iTween.MoveTo(this.gameObject, iTween.Hash("position", stationaryPos, "time",
              MyConstants.moveBackSpeed, "islocal", true, "easetype", iTween.EaseType.linear));
        stationaryGO.SetActive(true);
        moveableGO.SetActive(true);
        _boxCollider2D.offset = stationaryColliderOffset;
        _boxCollider2D.size = stationaryColliderSize;
        nextTool.SendMessage("CanMove");
        _soundController.PlayDoneEffectSound();
    }


}
