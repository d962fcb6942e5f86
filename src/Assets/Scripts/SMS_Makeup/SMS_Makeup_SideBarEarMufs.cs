/*
 * Shows ear muff choices in a sidebar where locked items are unlocked by watching a rewarded ad.
 * On Start, each item whose saved flag keyToCheck plus its 1-based number is set has its lock
 * overlay hidden, and the sidebar deactivates itself after 2.5 seconds. ChangeObject sends an
 * unlocked item to SMS_Makeup_DressManager as a zero-based index. For a locked item it shows the
 * ad and starts UnlockVideoE to check the result.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
public class SMS_Makeup_SideBarEarMufs : MonoBehaviour {

	public GameObject GO;
	SMS_Makeup_DressManager _script;

    AdsController _adsController;

 
	public int totalObjects;

 
	public string keyToCheck;
    SoundController _soundController;
    // Use this for initialization
    void Start () {
        _soundController = FindObjectOfType<SoundController>();

        _adsController = FindObjectOfType<AdsController>();


        // Saved keys are 1-based, so item i maps to child index i-1; the overlay is that child's
        // first child, under child 0 of child 0.
        for (int i = 1; i <= totalObjects; i++)
        {
            if (MyUtils.GetBool(keyToCheck + i.ToString()) == true)
            {
                transform.GetChild(0).transform.GetChild(0).transform.GetChild(i - 1).transform.GetChild(0).gameObject.SetActive(false);

                Debug.Log(keyToCheck + i.ToString());


            }
        }

		_script=GO.GetComponent<SMS_Makeup_DressManager>();
        

		// Deactivation halts this object's coroutines, so an unlock check still pending at that
		// point never completes.
		Invoke("DisableMe",2.5f);
	}

	void DisableMe()
	{
		gameObject.SetActive(false);
	}
	// Update is called once per frame
	void Update () {
		
	}

	public void ChangeObject(int ObjectToAppear)
	{
        if (MyUtils.GetBool(keyToCheck + ObjectToAppear.ToString()) == true)
        {
            // Converts the 1-based button number to the zero-based index the manager receives, for
            // example 4 becomes 3.
            ObjectToAppear--;

            _script.ChangeObjectMethod(ObjectToAppear);
            _soundController.PlaySidebarSelectItemSound();
        }
        else
        {
            _adsController.SHOW_REWARDED_UNITY();

//---------------- Code to Check Result of Video

            StartCoroutine(UnlockVideoE(ObjectToAppear));           



            _soundController.PlayButtonTapSound();

        }
    }

//---------------- Coroutine to Check Result of Video

    IEnumerator UnlockVideoE(int i)
    {
        // videoResult is read once, 0.5 seconds after the ad request; only "Shown" unlocks.
        yield return new WaitForSeconds(0.5f);

        if (AdsController.videoResult == "Shown")
        {
            // Hides the overlay right away, and the saved flag keeps it hidden in later sessions
            // through the Start loop.
            transform.GetChild(0).transform.GetChild(0).transform.GetChild(i-1).transform.GetChild(0).gameObject.SetActive(false);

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
