/*
 * Shows one panel at a time and sends CanMove to the starting tool of the panel shown. The private
 * methods, which nothing here calls except through the End...Panel wrappers, act as messages
 * received by name: they swap the hair, eye, mark and mask objects or advance currentPanel.
 * GameplayEnd stores the MAKE_UP flag, shows an ad, fades the screen and loads the selection scene
 * a second later.
 */
using System.Collections;
using UnityEngine;

public class SMS_SAM_Manager : MonoBehaviour {

	public GameObject[] panels;
	public GameObject[] panelStartingTools;
	public GameObject openEyes;
	public GameObject closedEyes;
	public GameObject initialHair;
	public GameObject wetHair;
	public GameObject straightHair;
	public GameObject faceMarks;
	public GameObject mask;
	public GameObject towel;
	public Fade _fade;

	AdsController _adsController;
	int currentPanel;

	void Start () {
		_adsController = FindObjectOfType<AdsController>();
		// Panels and panelStartingTools must line up by index, and panel 0 is shown last so that
		// its tool gets the first CanMove.
		for (int i = 1; i < panels.Length; i++) {
			panels[i].SetActive(false);
		}
		panels[0].SetActive(true);
		panelStartingTools[0].SendMessage("CanMove");
	}

	// the closed eyes cover the open ones, which go on blinking under them
	void EyeClose () {
		closedEyes.SetActive(true);
	}

	void WetHair () {
		initialHair.SetActive(false);
		wetHair.SetActive(true);
		straightHair.SetActive(false);
	}

	void StraightInitialHair () {
		StraightHair();
	}

	void StraightHair () {
		initialHair.SetActive(false);
		wetHair.SetActive(false);
		straightHair.SetActive(true);
	}

	// the hair goes under the towel
	void TowelAttach () {
		initialHair.SetActive(false);
		wetHair.SetActive(false);
		straightHair.SetActive(false);
	}

	void RemoveFaceMarks () {
		faceMarks.SetActive(false);
	}

	void ClearMask () {
		mask.SetActive(false);
	}

	// the eyes open again and the next panel begins with its starting tool
	void NextPanel () {
		closedEyes.SetActive(false);
		panels[currentPanel].SetActive(false);
		currentPanel++;
		panels[currentPanel].SetActive(true);
		panelStartingTools[currentPanel].SendMessage("CanMove");
	}

	void EndShampooAndShowerPanel () {
		NextPanel();
	}

	void EndSteamerAndPimplePanel () {
		NextPanel();
	}

	void EndSoapSpongeAndShowerPanel () {
		NextPanel();
	}

	void EndHoneyMaskPanel () {
		NextPanel();
	}

	/// <summary>
	/// This panel ends without NextPanel: the eyes reopen and the towel gets CanDetachTowel, while
	/// the current panel stays shown.
	/// </summary>
	void EndBlowerAndTowelPanel () {
		closedEyes.SetActive(false);
		towel.SendMessage("CanDetachTowel");
	}

	void GameplayEnd () {
		MyUtils.SetBool(MyConstants.MAKE_UP, true);
		StartCoroutine(GameplayEndE());
	}

	IEnumerator GameplayEndE () {
		_adsController.SHOW_UNITY();
		_fade.FadeIn();
		FlurryAnalyticsCheck.EndSessionFlurry();
		// The one-second wait matches the fade, which takes 20 steps of 0.05 s, so the overlay is
		// opaque when the scene is requested.
		yield return new WaitForSeconds(1);
		Application.LoadLevel("SMS_SelectionScreen");
	}
}
