/*
 * Controls the sponge that rubs revealed soap bubbles. CanMove unlocks it; it is dragged while
 * held and tweened back to its start on release, and its collider shape swaps between held and
 * resting values. SMS_SAM_SoapBubbles drives it by message. ParticleEnable and ParticleDisable
 * toggle the foam emitter while the sponge touches a bubble, and BubblesFaded counts each bubble
 * faded below half alpha. The eighth faded bubble locks the sponge, returns it home and sends
 * CanMove to nextTool.
 */
using System.Collections;
using UnityEngine;

public class SMS_SAM_SpongeTool : MonoBehaviour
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

    /// <summary>
    /// Counts BubblesFaded messages. Each bubble sends that message once, because
    /// SMS_SAM_SoapBubbles guards it with isFaded.
    /// </summary>
    int countBubblesRemoved;

    public EllipsoidParticleEmitter epeSoapBubbles;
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

    void BubblesFaded()
    {
        countBubblesRemoved++;
        // Above 7 means the eighth message finishes the step. The collider is turned off first so
        // no further bubble contacts register.
        if (countBubblesRemoved > 7)
        {
            _boxCollider2D.enabled = false;
            canMove = false;
            MoveBack();
        }
    }




    void Update()
    {
     
    }

    private void OnMouseDown()
    {
        if (canMove)
        {
            mouseDown = true;
            stationaryGO.SetActive(false);
            moveableGO.SetActive(true);
            _tweenScale.enabled = false;
            // Stopping the tween can leave a partial scale, so the scale is reset to one.
            _tweenScale.gameObject.transform.localScale = Vector3.one;

            _boxCollider2D.offset = moveableColliderOffset;
            _boxCollider2D.size = moveableColliderSize;
        }
    }

    private void OnMouseUp()
    {
        if (canMove)
        {
            mouseDown = false;
            iTween.MoveTo(this.gameObject, iTween.Hash("position", stationaryPos, "time",
              MyConstants.moveBackSpeed, "islocal", true, "easetype", iTween.EaseType.linear));
            stationaryGO.SetActive(true);
            moveableGO.SetActive(false);
            _boxCollider2D.offset = stationaryColliderOffset;
            _boxCollider2D.size = stationaryColliderSize;
        }
    }

    private void OnMouseOver()
    {
    }

    void OnTriggerEnter2D(Collider2D other)
    {
    }

    void OnTriggerExit2D(Collider2D other)
    {
       
    }

    void OnTriggerStay2D(Collider2D other)
    {
    }

    /// <summary>
    /// Sent on each sponge entry into a bubble, so emission restarts with every contact.
    /// </summary>
    void ParticleEnable()
    {
        epeSoapBubbles.emit = true;
    }

    void ParticleDisable()
    {
        epeSoapBubbles.emit = false;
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
        // canMove and mouseDown were cleared before this 0.1 s wait, so input during it cannot
        // fight the return tween. Emission is also forced off in case the sponge was still over a
        // bubble.
        yield return new WaitForSeconds(0.1f);
        iTween.MoveTo(this.gameObject, iTween.Hash("position", stationaryPos, "time",
              MyConstants.moveBackSpeed, "islocal", true, "easetype", iTween.EaseType.linear));
        stationaryGO.SetActive(true);
        moveableGO.SetActive(false);
        _boxCollider2D.offset = stationaryColliderOffset;
        _boxCollider2D.size = stationaryColliderSize;
        epeSoapBubbles.emit = false;
        nextTool.SendMessage("CanMove");
        _soundController.PlayDoneEffectSound();
    }


}
