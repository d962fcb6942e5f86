/*
 * Plays a ping-pong frame animation over the flag objects. After delayStart it shows one flag at a
 * time, each for time seconds, forever.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class SMS_FlagAnimation : MonoBehaviour {

	public GameObject[] flag;
	public float time;
	public float delayStart;
	void Start () {
		StartCoroutine(FlagAnimationE());
	}

	// Update is called once per frame
	void Update () {

	}

	IEnumerator FlagAnimationE () {
		yield return new WaitForSeconds(delayStart);
		while(true) {
			for (int i = 0; i < flag.Length; i++) {
				DisableAll();
				flag[i].SetActive(true);
				yield return new WaitForSeconds(time);
			}
			// Counts down from Length-2 to 1 so the end frames are not shown twice: with 4 flags
			// the order is 0,1,2,3,2,1,0,1 and so on.
			for (int i = flag.Length - 2; i > 0; i--) {
				DisableAll();
				flag[i].SetActive(true);
				yield return new WaitForSeconds(time);
			}
		}
	}

	void DisableAll () {
		for (int i = 0; i < flag.Length; i++) {
			flag[i].SetActive(false);
		}
	}
}
