/*
 * Shows hair choices in a sidebar where locked hairs are unlocked by a rewarded ad. Start hides
 * the lock overlay of each hair whose saved flag keyToCheck plus its 1-based number is set, then
 * deactivates the sidebar after 2.5 seconds. ChangeHairs sends an unlocked hair to
 * SMS_Makeup_HairsManager as a zero-based index. For a locked hair it shows the ad and starts
 * UnlockVideoE, which checks AdsController.videoResult after a short wait.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
public class SMS_Makeup_SideBarHairs : MonoBehaviour {

	public GameObject hairsGO;
	SMS_Makeup_HairsManager _SMS_Makeup_HairsManager;

    AdsController _adsController;

 
	public int totalObjects;

 
	public string keyToCheck;
    SoundController _soundController;
    // Use this for initialization
    void Start () {
        _soundController = FindObjectOfType<SoundController>();

        _adsController = FindObjectOfType<AdsController>();


        // Saved keys are 1-based; item i's lock overlay is the first child of child i-1 under
        // child 0 of child 0.
        for (int i = 1; i <= totalObjects; i++)
        {
            if (MyUtils.GetBool(keyToCheck + i.ToString()) == true)
            {
                transform.GetChild(0).transform.GetChild(0).transform.GetChild(i - 1).transform.GetChild(0).gameObject.SetActive(false);

                Debug.Log(keyToCheck + i.ToString());


            }
        }

        _SMS_Makeup_HairsManager = hairsGO.GetComponent<SMS_Makeup_HairsManager>();

		// Once inactive, the sidebar's coroutines stop, so a pending unlock check does not finish.
		Invoke("DisableMe",2.5f);
	}

	void DisableMe()
	{
		gameObject.SetActive(false);
	}
	// Update is called once per frame
	void Update () {
		
	}

	public void ChangeHairs(int hairToAppear)
	{
        if (MyUtils.GetBool(keyToCheck + hairToAppear.ToString()) == true)
        {
            // Example: hairToAppear 1 checks keyToCheck + "1" and passes index 0 to the hairs
            // manager.
            hairToAppear--;
            _SMS_Makeup_HairsManager.ChangeHairsMethod(hairToAppear);
            
            _soundController.PlaySidebarSelectItemSound();
        }
        else
        {
            _adsController.SHOW_REWARDED_UNITY();

//---------------- Code to Check Result of Video

            StartCoroutine(UnlockVideoE(hairToAppear));           



            _soundController.PlayButtonTapSound();
        }
    }

//---------------- Coroutine to Check Result of Video

    IEnumerator UnlockVideoE(int i)
    {
        // After 0.5 seconds the result is read once; only "Shown" unlocks.
        yield return new WaitForSeconds(0.5f);

        if (AdsController.videoResult == "Shown")
        {
            transform.GetChild(0).transform.GetChild(0).transform.GetChild(i-1).transform.GetChild(0).gameObject.SetActive(false);

            // With the flag saved, Start hides this overlay in later sessions.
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
