/*
 * Runs a sidebar of numbered items that unlock through a rewarded ad. Start hides the marker child
 * of each item whose saved flag is true, then deactivates the sidebar after 2.5 seconds. Tapping
 * an unlocked item passes its zero-based index to the dress manager on GO; tapping a locked one
 * requests an ad and checks the result half a second later.
 */
using UnityEngine;
using System.Collections;

public class SMS_Makeup_SideBarNecklace : MonoBehaviour {
	public GameObject GO;
	SMS_Makeup_DressManager _script;

	private AdsController _adsController;
	public int totalObjects;
	public string keyToCheck;

	private SoundController _soundController;

	void Start(){
		_soundController = FindObjectOfType<SoundController> ();
		_adsController = FindObjectOfType<AdsController> ();

		for (int i=1; i <= totalObjects; i++) {
			if( MyUtils.GetBool(keyToCheck+i)){
				// Items count from 1 and children from 0, so the flag for item 3 hides the marker
				// under child 2.
				this.transform.GetChild(0).transform.GetChild(0).transform.GetChild(i-1).transform.GetChild(0).gameObject.SetActive(false);
				Debug.Log(keyToCheck+i);
			}
		}

		_script = GO.GetComponent<SMS_Makeup_DressManager> ();
		Invoke ("DisableMe", 2.5f);
	}

	void DisableMe(){
		this.gameObject.SetActive (false);
	}
	void Update () {
	
	}

	public void ChangeObject(int ObjectToAppear){
		if (MyUtils.GetBool(keyToCheck+ObjectToAppear)) {
			ObjectToAppear = ObjectToAppear - 1;
			_script.ChangeObjectMethod (ObjectToAppear);
			_soundController.PlaySidebarSelectItemSound ();

		} else {
			_adsController.SHOW_REWARDED_UNITY ();
			StartCoroutine (UnlockVideoE (ObjectToAppear));
			_soundController.PlayButtonTapSound ();
		}
	}

	IEnumerator UnlockVideoE(int i){
		yield return new WaitForSeconds (0.5f);
		if (AdsController.videoResult == "Shown") {
			this.transform.GetChild (0).transform.GetChild (0).transform.GetChild (i - 1).transform.GetChild (0).gameObject.SetActive (false);
			MyUtils.SetBool (keyToCheck+i, true);
			Debug.Log ("Unlocked");
		} else if (AdsController.videoResult == "Skipped") {
			yield break;
		} else if (AdsController.videoResult == "VideoFailed") {
		}
	}

}
