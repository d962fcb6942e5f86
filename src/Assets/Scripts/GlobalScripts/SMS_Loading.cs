/*
 * Animates a fill-bar Image from initialFillAmount up to maxFillAmount in steps of 0.025 with
 * jittered timing, then optionally deactivates its GameObject.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
public class SMS_Loading : MonoBehaviour {

	public Image imgOfFillBar;
	public float initialFillAmount;
	public float delayStart;
	public float maxFillAmount = 1.0f;
	public bool disableAfterComplete;
	bool untillFilled = true;
	// Use this for initialization
	void Start () {
		imgOfFillBar.fillAmount = initialFillAmount;
		StartCoroutine(FillBarAnimE());
	}

	// Update is called once per frame
	void Update () {

	}

	IEnumerator FillBarAnimE () {
		yield return new WaitForSeconds(delayStart);
		while(untillFilled) {
			yield return new WaitForSeconds(0.1f);
			initialFillAmount += 0.025f;
			// Each step waits 0.1 s plus a random 0 to 0.2 s. Filling from 0 to 1 takes 40 steps,
			// so about 4 to 12 seconds.
			yield return new WaitForSeconds(Random.Range(0.0f,0.2f));
			imgOfFillBar.fillAmount = initialFillAmount;
			if(initialFillAmount >= maxFillAmount) {
				untillFilled = false;
			}
		}
		if(disableAfterComplete){
			this.gameObject.SetActive(false);
		}
	}

 
}
