/*
 * Shows earring choices in a sidebar where locked earrings are unlocked by a rewarded ad. Start
 * hides the lock overlay of each earring whose saved flag keyToCheck plus its 1-based number is
 * set, then deactivates the sidebar after 2.5 seconds. ChangeEarrings passes an unlocked earring
 * to SMS_Makeup_EarringsManager as a zero-based index. For a locked earring it shows the ad, and
 * UnlockVideoE checks AdsController.videoResult after a delay.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
public class SMS_Makeup_SideBarEarrings : MonoBehaviour {

	public GameObject earringsGO;
	SMS_Makeup_EarringsManager _SMS_Makeup_EarringsManager;

    AdsController _adsController;

 
	public int totalObjects;

 
	public string keyToCheck;
    SoundController _soundController;
    // Use this for initialization
    void Start () {
        _soundController = FindObjectOfType<SoundController>();

        _adsController = FindObjectOfType<AdsController>();


        // Keys run from keyToCheck + "1" to keyToCheck + totalObjects; item i's overlay is the
        // first child of child i-1 under child 0 of child 0.
        for (int i = 1; i <= totalObjects; i++)
        {
            if (MyUtils.GetBool(keyToCheck + i.ToString()) == true)
            {
                transform.GetChild(0).transform.GetChild(0).transform.GetChild(i - 1).transform.GetChild(0).gameObject.SetActive(false);

                Debug.Log(keyToCheck + i.ToString());


            }
        }

        _SMS_Makeup_EarringsManager = earringsGO.GetComponent<SMS_Makeup_EarringsManager>();

		// Any UnlockVideoE still waiting stops when the object goes inactive.
		Invoke("DisableMe",2.5f);
	}

	void DisableMe()
	{
		gameObject.SetActive(false);
	}
	// Update is called once per frame
	void Update () {
		
	}

	public void ChangeEarrings(int earringToAppear)
	{
        if (MyUtils.GetBool(keyToCheck + earringToAppear.ToString()) == true)
        {
            // Example: earringToAppear 2 checks keyToCheck + "2" and hands index 1 to the manager.
            earringToAppear--;
            _SMS_Makeup_EarringsManager.ChangeEarringsMethod(earringToAppear);
            _soundController.PlaySidebarSelectItemSound();
        }
        else
        {
            _adsController.SHOW_REWARDED_UNITY();

//---------------- Code to Check Result of Video

            StartCoroutine(UnlockVideoE(earringToAppear));           



            _soundController.PlayButtonTapSound();
        }
    }

//---------------- Coroutine to Check Result of Video

    IEnumerator UnlockVideoE(int i)
    {
        // This file waits 2.5 seconds before reading the result once; only "Shown" unlocks the
        // earring.
        yield return new WaitForSeconds(2.5f);

        if (AdsController.videoResult == "Shown")
        {
            transform.GetChild(0).transform.GetChild(0).transform.GetChild(i-1).transform.GetChild(0).gameObject.SetActive(false);

            // Persisting the flag lets later loads hide this overlay from Start.
            MyUtils.SetBool(keyToCheck + i.ToString(), true);

            Debug.Log("Unlocked");
        }
        else if (AdsController.videoResult == "Skipped")
        {
            yield break;
        }
        else if (AdsController.videoResult == "VideoFailed")
        {

        }


    }
}
