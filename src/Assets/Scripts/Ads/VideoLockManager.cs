/*
 * Gates an item behind a rewarded ad. A press starts the ad through the scene's AdsController.
 * After 1.5 seconds the coroutine reads the static AdsController.videoResult: "Shown" hides the
 * video icon and sends UnlockedItem to the target tool, while "Skipped" or "VideoFailed" clears
 * the press flag so the icon can be tried again.
 */
using UnityEngine;
using System.Collections;
using CGTfinalUTILS;

public class VideoLockManager : MonoBehaviour {


    AdsController _adsController;

    public GameObject videoIcon;
    public GameObject toolToUnlock;

    bool isPressed;

    public bool canPlayVideo;

    // Use this for initialization
    void Start () {

        _adsController = FindObjectOfType<AdsController>();

        // Clearing the static result means only a result written after this scene started can
        // match "Shown".
        AdsController.videoResult = string.Empty;
    }
	
	// Update is called once per frame
	void Update () {
	
	}

    public void VideoIconPointerDown()
    {
        if (isPressed == false && canPlayVideo == true)
        {
            isPressed = true;

            _adsController.SHOW_REWARDED_UNITY();

            StartCoroutine( UnlockVideoE());

        }

    }


    IEnumerator UnlockVideoE()
    {
        // The result is read only once. If no listed value is there by then, no branch matches and
        // isPressed stays true, so later presses do nothing.
        yield return new WaitForSeconds(1.5f);

        if(AdsController.videoResult == "Shown")
        {
            videoIcon.SetActive(false);
            toolToUnlock.SendMessage("UnlockedItem");
            Debug.Log("Unlocked");


        }

        else if(AdsController.videoResult == "Skipped")
        {
            isPressed = false;
            yield break;
        }

        else if(AdsController.videoResult == "VideoFailed")
        {
            isPressed = false;
        }
    }
}
