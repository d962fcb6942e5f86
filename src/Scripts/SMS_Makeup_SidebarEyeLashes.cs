/*
 * Runs the eyelash sidebar. Start hides the marker of each item whose one-based flag is saved and
 * caches the tool on maskTool. Choosing an unlocked item shows only its masked image and hint,
 * clears the tool's mask, and hides the hint parent a second later. Choosing a locked item
 * requests a rewarded ad and unlocks the item only if the result read half a second later is
 * Shown.
 */
using UnityEngine;
using System.Collections;

public class SMS_Makeup_SidebarEyeLashes : MonoBehaviour {
	public GameObject maskTool;
	SMS_Makeup_EyeLashesTool _SMS_Makeup_EyeLashesTool;
	public GameObject[] eyeLashesMaskedImage;
	public GameObject hintParent;
	public GameObject[] hintEyeLashes;
	int i;
	private AdsController _adsController;
	public int totalObjects;
	public string keyToCheck;
	private SoundController _soundController;

	void Start () {
		_soundController = FindObjectOfType<SoundController> ();
		_adsController = FindObjectOfType<AdsController> ();

		for (int i=1; i <= totalObjects; i++) {
			if( MyUtils.GetBool(keyToCheck+i)){
				this.transform.GetChild(0).transform.GetChild(0).transform.GetChild(i-1).transform.GetChild(0).gameObject.SetActive(false);
				Debug.Log(keyToCheck+i);
			}
		}

		_SMS_Makeup_EyeLashesTool = maskTool.GetComponent<SMS_Makeup_EyeLashesTool>();
		Debug.Log(_SMS_Makeup_EyeLashesTool);
	}
	
	void Update () {
		
	}

	public void ChangeMaskImage(int maskImageNumber){
		if (MyUtils.GetBool(keyToCheck+maskImageNumber)) {
			
			i = maskImageNumber - 1;
			// The new masked image is switched on before the tool's mask is cleared.
			ChangeToBeMaskedImage();
			_SMS_Makeup_EyeLashesTool.ClearMask();
			_soundController.PlaySidebarSelectItemSound ();

		} else {
			_adsController.SHOW_REWARDED_UNITY ();
			StartCoroutine (UnlockVideoE (maskImageNumber));
			_soundController.PlayButtonTapSound ();
		}

	}

	IEnumerator UnlockVideoE(int i){
		yield return new WaitForSeconds (0.5f);
		if (AdsController.videoResult == "Shown") {
			
			this.transform.GetChild(0).transform.GetChild(0).transform.GetChild(i-1).transform.GetChild(0).gameObject.SetActive(false);
			MyUtils.SetBool (keyToCheck+i, true);
			Debug.Log ("Unlocked");
		} else if (AdsController.videoResult == "Skipped") {
			yield break;
		} else if (AdsController.videoResult == "VideoFailed") {
		}
	}

	private void ChangeToBeMaskedImage(){
		// Both arrays are indexed by j, so hintEyeLashes must be at least as long as
		// eyeLashesMaskedImage, and i must be below both lengths.
		for (int j = 0; j < eyeLashesMaskedImage.Length; j++) {
			eyeLashesMaskedImage [j].SetActive (false);
			hintEyeLashes [j].SetActive (false);
		}

		eyeLashesMaskedImage[i].SetActive (true);
		hintEyeLashes[i].SetActive (true);
		hintParent.SetActive (true);
		Invoke ("DisableHint", 1f);
	}

	void DisableHint(){
		hintParent.SetActive (false);
	}
}
