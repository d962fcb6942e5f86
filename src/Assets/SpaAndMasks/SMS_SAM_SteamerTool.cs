/*
 * Controls a held steam tool. After CanMove, pressing starts the steam emitter and sound, dragging
 * moves the tool under the pointer, and releasing stops them and tweens it back home. The first
 * contact with an object named SteamerCollider restarts finishParticle and marks the job done; two
 * seconds later it may send StraightInitialHair to manager. From then on, each release sends
 * CanMove to nextTool. The blower flag only changes which visuals stay active after release.
 */
using System.Collections;
using UnityEngine;

public class SMS_SAM_SteamerTool : MonoBehaviour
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
    /// Set on the first SteamerCollider contact and never reset here. The effect therefore runs
    /// once, and every later release unlocks nextTool again.
    /// </summary>
    bool isCollided;

    public EllipsoidParticleEmitter particleEmitter;
    public GameObject finishParticle;
    public GameObject manager;
    /// <summary>
    /// When false, the delayed hair change is skipped but the step still completes.
    /// </summary>
    public bool wantToChangeHair = true;
    private SoundController _soundController;
    /// <summary>
    /// When true, release shows only the resting visual; otherwise both visuals stay active.
    /// </summary>
    public bool blower;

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
            particleEmitter.emit = true;

            mouseDown = true;
            stationaryGO.SetActive(false);
            moveableGO.SetActive(true);
            _tweenScale.enabled = false;
            _tweenScale.gameObject.transform.localScale = Vector3.one;

            _boxCollider2D.offset = moveableColliderOffset;
            _boxCollider2D.size = moveableColliderSize;
            _soundController.PlaySteamSound();
        }
    }

    private void OnMouseUp()
    {
        if (canMove)
        {
            particleEmitter.emit = false;
            mouseDown = false;
            iTween.MoveTo(this.gameObject, iTween.Hash("position", stationaryPos, "time",
              MyConstants.moveBackSpeed, "islocal", true, "easetype", iTween.EaseType.linear));
            stationaryGO.SetActive(true);
            moveableGO.SetActive(true);
            if(blower)
            {
                moveableGO.SetActive(false);
                stationaryGO.SetActive(true);
            }
            _boxCollider2D.offset = stationaryColliderOffset;
            _boxCollider2D.size = stationaryColliderSize;
            _soundController.StopSteamSound();
            // A release before touching the collider only returns the tool. The next step waits
            // for a release after contact.
            if (isCollided)
            {
                nextTool.SendMessage("CanMove");
            }

        }
    }

    private void OnMouseOver()
    {
    }

    void OnTriggerEnter2D(Collider2D other)
    {
        if(other.gameObject.name == "SteamerCollider" && !isCollided)
        {
            // Turning it off and then on restarts the particle object even if it was already
            // active.
            finishParticle.SetActive(false);
            finishParticle.SetActive(true);
            isCollided = true;
            // Invoke uses the method name, so renaming ChangeHairToStraight stops this call. The 2
            // s delay runs regardless of whether the tool is released.
            Invoke("ChangeHairToStraight", 2f);
        }
    }

    void ChangeHairToStraight()
    {
        if(wantToChangeHair)
        manager.SendMessage("StraightInitialHair");
    }

    void OnTriggerExit2D(Collider2D other)
    {
       
    }

    void OnTriggerStay2D(Collider2D other)
    {
    }

    void OnMouseDrag()
    {
        // Dragging checks only mouseDown, which OnMouseDown sets only while canMove is true.
        if (mouseDown)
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
        // Returns home after 0.1 s and hands over to nextTool without a release. It does not
        // change canMove or the emitter.
        yield return new WaitForSeconds(0.1f);
        iTween.MoveTo(this.gameObject, iTween.Hash("position", stationaryPos, "time",
              MyConstants.moveBackSpeed, "islocal", true, "easetype", iTween.EaseType.linear));
        stationaryGO.SetActive(true);
        moveableGO.SetActive(false);
        _boxCollider2D.offset = stationaryColliderOffset;
        _boxCollider2D.size = stationaryColliderSize;
        nextTool.SendMessage("CanMove");
        _soundController.StopSteamSound();
    }


}
