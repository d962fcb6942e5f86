/*
 * Runs the blush sidebar, where each item unlocks through a saved flag per one-based number that
 * is set after a rewarded ad whose result reads Shown. Start hides the marker of each unlocked
 * item and caches the brush component from blushOnBrushGO. Choosing an unlocked item stores its
 * zero-based index in the brush's circleNo and calls its ChangeColor with that same index.
 */
using UnityEngine;
using System.Collections;

public class SMS_Makeup_SidebarBlushOn : MonoBehaviour {
	public GameObject blushOnBrushGO;
	SMS_Makeup_BlushOnBrush _SMS_Makeup_BlushOnBrush;
	public GameObject[] blushOnMaskedImage;
	/// <summary>
	/// Holds the last chosen zero-based index; the loop in Start declares its own i, which hides
	/// this field.
	/// </summary>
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

		_SMS_Makeup_BlushOnBrush = blushOnBrushGO.GetComponent<SMS_Makeup_BlushOnBrush> ();
		Debug.Log(_SMS_Makeup_BlushOnBrush);
	}
	
	void Update () {
		
	}

	public void ChangeMaskImage(int maskImageNumber){
		if (MyUtils.GetBool(keyToCheck+maskImageNumber)) {
			
			i = maskImageNumber - 1;
			_SMS_Makeup_BlushOnBrush.circleNo = i;
			_SMS_Makeup_BlushOnBrush.ChangeColor (i);
			_soundController.PlaySidebarSelectItemSound ();

		} else {
			_adsController.SHOW_REWARDED_UNITY ();
			// The coroutine gets the one-based number, which matches the flag key and the child
			// offset it subtracts.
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
		
		blushOnMaskedImage [i].SetActive (true);
	}
}
