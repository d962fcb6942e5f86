/*
 * Runs the activity selection screen. Locked activities show gray covers until their stored unlock
 * flag is set. Picking an activity plays a sound, shows an interstitial ad and a loading screen,
 * then loads a scene asynchronously. Makeup, dress-up and studio all load SMS_Makeup and are told
 * apart by the SELECTED_SCENE string saved beforehand. isPressed blocks a second pick once loading
 * starts.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class SMS_SelectionManager : MonoBehaviour {
	public Fade _fade;

	AdsController _adsController;
	public GameObject makeupGray;
	public GameObject dressupGray;
	public GameObject studioGray;
	public GameObject loadingScreen;
	SoundController _soundController;
	AsyncOperation asyncLoad;
	bool isPressed;
	void Start () {
		_soundController = FindObjectOfType<SoundController>();
		_adsController = FindObjectOfType<AdsController>();
		FlurryAnalyticsCheck.StartFlurry(Application.loadedLevelName);
		CheckUnlock();
		// Checks unlocks again 1.3 s later, so flags set after Start still remove the gray covers.
		Invoke("FountainStart",1.3f);
	}

	void FountainStart () {
		CheckUnlock();
	}

	void CheckUnlock () {
		if(MyUtils.GetBool(MyConstants.STUDIO)) {
			studioGray.SetActive(false);
			Debug.Log("Studio");
		}
		if(MyUtils.GetBool(MyConstants.DRESS_UP)) {
			dressupGray.SetActive(false);
			Debug.Log("dressup");
		}
		if(MyUtils.GetBool(MyConstants.MAKE_UP)) {
			makeupGray.SetActive(false);
			Debug.Log("makeup");
		}
	}

	// Update is called once per frame
	void Update () {

	}

	/// <summary>
	/// These private handlers are reached by name through SendMessage from
	/// SMS_Selection_LevelClicked. Spa and masks is the only pick that needs no unlock flag.
	/// </summary>
	void SpaAndMask() {
		if(isPressed) return;
		StartCoroutine(LoadSceneE("SMS_SpaAndMask"));
		MyUtils.SetString(MyConstants.SELECTED_SCENE,MyConstants.SPA);
		}
	void Makeup() {
		if(isPressed) return;
		if(MyUtils.GetBool(MyConstants.MAKE_UP)){
			StartCoroutine(LoadSceneE("SMS_Makeup"));
			MyUtils.SetString(MyConstants.SELECTED_SCENE,MyConstants.MAKE_UP);
		}
	}
	void DressUp() {
		if(isPressed) return;
		if(MyUtils.GetBool(MyConstants.DRESS_UP)){
			StartCoroutine(LoadSceneE("SMS_Makeup"));
			MyUtils.SetString(MyConstants.SELECTED_SCENE,MyConstants.DRESS_UP);
		}
	}
	void StudioAndPhotoshoot() {
		if(isPressed) return;
		if(MyUtils.GetBool(MyConstants.STUDIO)){
			StartCoroutine(LoadSceneE("SMS_Makeup"));
			MyUtils.SetString(MyConstants.SELECTED_SCENE,MyConstants.STUDIO);
		}
	}

	IEnumerator LoadSceneE (string scene) {
		// Set before the first yield, so it already holds when StartCoroutine returns.
		isPressed = true;
		if(_fade != null) {
			_fade.FadeIn();
		}
		_soundController.PlayDoneEffectSound();
		_adsController.SHOW_ADMOB_INTERSTITIAL();
		yield return new WaitForSeconds(0.5f);
		yield return new WaitForSeconds(0.5f);
		loadingScreen.SetActive(true);
		yield return new WaitForSeconds(4);
		FlurryAnalyticsCheck.EndSessionFlurry();
		asyncLoad = Application.LoadLevelAsync(scene);

		while (!asyncLoad.isDone) {
			yield return null;
		}
	}
}
