/*
 * Runs a towel in two phases, and canMove and canDetach select which phase is active. In the first
 * phase, after CanMove, the towel is dragged like the other tools. Touching the object named
 * TowelCollider attaches it: the towel becomes that object's child and tweens to its local origin
 * and unit scale. After moveBackSpeed seconds, nextTool receives TowelAttach and
 * EndBlowerAndTowelPanel. The second phase begins when CanDetachTowel arrives and a hint appears.
 * Pressing then sends StraightHair, dragging moves the towel, and releasing tweens it to a fixed
 * local spot and sends GameplayEnd.
 */
using System.Collections;
using UnityEngine;

public class SMS_SAM_TowelTool : MonoBehaviour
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
    /// Set only by CanDetachTowel and never cleared here, so every later press and release repeats
    /// the detach messages.
    /// </summary>
    bool canDetach;
    public GameObject hintForDetach;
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

    void CanDetachTowel()
    {
        hintForDetach.SetActive(true);
        // The towel is a child of TowelCollider by now, so this position is relative to it. A z of
        // -1 moves it one unit toward negative z in that frame.
        transform.localPosition = new Vector3(0, 0, -1f);
        canDetach = true;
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
            _tweenScale.gameObject.transform.localScale = Vector3.one;

            _boxCollider2D.offset = moveableColliderOffset;
            _boxCollider2D.size = moveableColliderSize;
            _soundController.PlayToolBeginSound();
        }
        // This is not an else, so both blocks run if both flags are set; attaching clears canMove
        // before detaching can be enabled.
        if(canDetach)
        {
            mouseDown = true;
            hintForDetach.SetActive(false);
            nextTool.SendMessage("StraightHair");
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
            _soundController.PlayToolEndSound();
        }
        // After attaching, canMove is false, so only this branch moves the towel on release. The
        // target is in TowelCollider's local space.
        if(canDetach)
        {
            mouseDown = false;
            iTween.MoveTo(this.gameObject, iTween.Hash("position", new Vector3(8.95f, -4.96f, 0), "time",
              MyConstants.moveBackSpeed, "islocal", true, "easetype", iTween.EaseType.linear));
            nextTool.SendMessage("GameplayEnd");
            _soundController.PlayDoneEffectSound();
        }
    }

    private void OnMouseOver()
    {
    }

    void OnTriggerEnter2D(Collider2D other)
    {
        // Requiring canMove makes the attach run only once. canMove is cleared at once, so
        // OnMouseUp skips the normal return home.
        if(other.gameObject.name == "TowelCollider" && canMove)
        {
    
            // Reparenting first makes the zero position and unit scale below mean the collider's
            // origin and scale.
            transform.parent = other.transform;
            canMove = false;
            iTween.MoveTo(this.gameObject, iTween.Hash("position", new Vector3(0, 0, 0), "time",
             MyConstants.moveBackSpeed, "islocal", true, "easetype", iTween.EaseType.linear));
            iTween.ScaleTo(this.gameObject, iTween.Hash("scale", Vector3.one, "time",
             MyConstants.moveBackSpeed, "islocal", true, "easetype", iTween.EaseType.linear));
            StartCoroutine(TowelAttachE());
            _soundController.PlayToolAttachSound();
        }
    }

    IEnumerator TowelAttachE()
    {
        // Waits as long as the attach tweens take, so the messages go out once the towel has
        // settled.
        yield return new WaitForSeconds(MyConstants.moveBackSpeed);
        nextTool.SendMessage("TowelAttach");
        nextTool.SendMessage("EndBlowerAndTowelPanel");
    }


    void OnTriggerExit2D(Collider2D other)
    {
       
    }

    void OnTriggerStay2D(Collider2D other)
    {
    }

    void OnMouseDrag()
    {
        if (mouseDown&& canMove)
        {
            gameObject.transform.position = Camera.main.
                ScreenToWorldPoint(new Vector3(Input.mousePosition.x,
                Input.mousePosition.y, 10));
        }
        // Both blocks make the same move. This second block lets the attached towel be dragged off
        // once detaching is allowed.
        if (mouseDown && canDetach)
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
        // Returns home and sends CanMove to nextTool after 0.1 s, without changing canMove.
        yield return new WaitForSeconds(0.1f);
        iTween.MoveTo(this.gameObject, iTween.Hash("position", stationaryPos, "time",
              MyConstants.moveBackSpeed, "islocal", true, "easetype", iTween.EaseType.linear));
        stationaryGO.SetActive(true);
        moveableGO.SetActive(false);
        _boxCollider2D.offset = stationaryColliderOffset;
        _boxCollider2D.size = stationaryColliderSize;
        nextTool.SendMessage("CanMove");
    }


}
