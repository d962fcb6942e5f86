/*
 * Switches the visible sidebar with a slide-in. SwitchSideBar starts only one coroutine at a time,
 * guarded by isAnim. The coroutine slides the background, wings and particle bars to local x 350
 * over half a second, snaps the chosen sidebar to x 350 and slides it to 0. After 0.6 seconds it
 * hides the three bars and activates the chosen one.
 */
using UnityEngine;
using System.Collections;

public class SMS_Makeup_Studio_ClickableSideBarManager : MonoBehaviour {
	public GameObject bgSideBar;
	public GameObject wingsSideBar;
	public GameObject particlesSideBar;

	private bool isAnim;

	private SoundController _soundController;

	void Start () {
		_soundController = FindObjectOfType<SoundController> ();
	}
	
	void Update () {
		
	}
	public void SwitchSideBar(GameObject sideBar){
		// Calls made while a switch is running are dropped, not queued.
		if (!isAnim) {
			isAnim = true;
			StartCoroutine (SwitchSideBarE (sideBar));
		}
	}
	IEnumerator SwitchSideBarE(GameObject sideBar){
		// A sidebar whose local x is below 1 counts as already shown, so nothing moves and only
		// the guard is released.
		if (sideBar.transform.localPosition.x < 1) {
		} else {
			bgSideBar.SetActive (true);
			wingsSideBar.SetActive (true);
			particlesSideBar.SetActive (true);

			iTween.MoveTo (bgSideBar, iTween.Hash ("position", new Vector3 (350, 0, 0), "time", 0.5f, "islocal", true, "easetype", iTween.EaseType.linear));
			iTween.MoveTo (wingsSideBar, iTween.Hash ("position", new Vector3 (350, 0, 0), "time", 0.5f, "islocal", true, "easetype", iTween.EaseType.linear));
			iTween.MoveTo (particlesSideBar, iTween.Hash ("position", new Vector3 (350, 0, 0), "time", 0.5f, "islocal", true, "easetype", iTween.EaseType.linear));
			sideBar.transform.localPosition = new Vector3 (350, 0, 0);

			_soundController.PlaySidebarSound ();

			iTween.MoveTo (sideBar, iTween.Hash ("position", new Vector3 (0, 0, 0), "time", 0.5f, "islocal", true, "easetype", iTween.EaseType.linear));
			// The 0.6 second wait outlasts the 0.5 second tweens.
			yield return new WaitForSeconds (0.6f);
			bgSideBar.SetActive (false);
			wingsSideBar.SetActive (false);
			particlesSideBar.SetActive (false);
			sideBar.SetActive (true);
		}
		isAnim = false;
	}

	/// <summary>
	/// Sends the three bars to local x 350 without turning them off afterwards.
	/// </summary>
	private void OffScreenAllSideBar(){
		iTween.MoveTo (bgSideBar, iTween.Hash ("position", new Vector3 (350, 0, 0), "time", 0.5f, "islocal", true, "easetype", iTween.EaseType.linear));
		iTween.MoveTo (wingsSideBar, iTween.Hash ("position", new Vector3 (350, 0, 0), "time", 0.5f, "islocal", true, "easetype", iTween.EaseType.linear));
		iTween.MoveTo (particlesSideBar, iTween.Hash ("position", new Vector3 (350, 0, 0), "time", 0.5f, "islocal", true, "easetype", iTween.EaseType.linear));
	}
}
