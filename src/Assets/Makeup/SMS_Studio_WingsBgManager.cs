/*
 * Cross-fades between the sprites in itemsGO. ChangeItemsMethod activates the new item and starts
 * a coroutine that lowers the current sprite's alpha while raising the new one's. When the fade
 * ends, the coroutine deactivates the old item and records the new index.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class SMS_Studio_WingsBgManager : MonoBehaviour {

	public GameObject[] itemsGO;
	public int currentItem;
	public int replaceWith;

	SpriteRenderer srOfCurrentItem;
	SpriteRenderer srOfReplaceWith;
	float currentItemFade = 1.0f;
	float replaceWithFade;
	bool isAnimRunning;
	SoundController _soundController;
	void Start () {
		_soundController = FindObjectOfType<SoundController>();
	}
	
	// Update is called once per frame
	void Update () {
		
	}

	public void ChangeItemsMethod(int replaceWithItem){

		// A pick made while a fade is running is dropped, not queued.
		if(currentItem != replaceWithItem && !isAnimRunning){
			replaceWith = replaceWithItem;
			itemsGO[replaceWith].SetActive(true);
			srOfCurrentItem = itemsGO[currentItem].GetComponent<SpriteRenderer>();
			srOfReplaceWith = itemsGO[replaceWith].GetComponent<SpriteRenderer>();
			StartCoroutine(ChangeItemsE());

		}
	}

	IEnumerator ChangeItemsE () {
		if(!isAnimRunning) {
			isAnimRunning = true;
			for (int i = 0; i < 100; i++) {
				currentItemFade -= 0.01f;
				replaceWithFade += 0.01f;
				srOfCurrentItem.color = new Color(1,1,1,currentItemFade);
				srOfReplaceWith.color = new Color(1,1,1,replaceWithFade);
				// Each wait lasts at least one frame, so the fade takes roughly 100 frames rather
				// than 0.1 s.
				yield return new WaitForSeconds(0.001f);
			}
			// Sets exact end alphas, because 100 float steps of 0.01 may not land exactly on 0 and
			// 1. The fade values are then reset for the next swap.
			srOfCurrentItem.color = new Color(1,1,1,0);
			srOfReplaceWith.color = new Color(1,1,1,1);
			currentItemFade = 1.0f;
			replaceWithFade = 0;
			itemsGO[currentItem].SetActive(false);
			currentItem = replaceWith;
			replaceWith = 0;
		}
		isAnimRunning = false;
	}
}
