/*
 * Swaps the visible crown by cross-fading alpha between two sprites of crownsGO, then deactivating
 * the old one and recording the new index in currentCrown.
 */
using UnityEngine;
using System.Collections;

public class SMS_Makeup_CrownManager : MonoBehaviour {
	
	public GameObject[] crownsGO;

	public int currentCrown;
	public int replaceWith;
	SpriteRenderer srOfCurrentCrown;
	SpriteRenderer srOfReplaceWith;
	float currentItemFade = 1;
	float replaceWithFade = 0;

	private bool isAnimRunning;

	public GameObject finishParticle;

	private SoundController _soundController;
	
	void Start () 
	{
		_soundController = FindObjectOfType<SoundController>();
	}
	
	void Update () 
	{
	
	}
	
	public void ChangeCrownsMethod(int replaceWithCrown)
	{
		// StartCoroutine runs the coroutine up to its first yield before returning, so
		// isAnimRunning is already set when this method exits.
		if (currentCrown != replaceWithCrown && !isAnimRunning)
		{
			replaceWith = replaceWithCrown;


			
			
			crownsGO[replaceWith].SetActive(true);
			
			
			
			srOfCurrentCrown = crownsGO[currentCrown].GetComponent<SpriteRenderer>();
			srOfReplaceWith = crownsGO[replaceWith].GetComponent<SpriteRenderer>();


			StartCoroutine(ChangeCrownsE());

		}
	}

	IEnumerator ChangeCrownsE()
	{
		if (!isAnimRunning)
		{
			isAnimRunning = true;
			finishParticle.SetActive(false);
			finishParticle.SetActive(true);

			// 100 steps of 0.01 take alpha from 1 to 0 and from 0 to 1; each wait resumes on a
			// later frame, so the fade lasts at least 100 frames.
			for (int i = 0; i < 100; i++)
			{
				currentItemFade -= 0.01f;
				replaceWithFade += 0.01f;
				
				srOfCurrentCrown.color = new Color(1,1,1, currentItemFade);
				srOfReplaceWith.color = new Color(1,1,1, replaceWithFade);
			yield return new WaitForSeconds(0.001f);
		}

			// Snaps to exact 0 and 1 because summed 0.01 steps need not land there, and resets the
			// counters for the next swap.
			srOfCurrentCrown.color = new Color(1,1,1, 0);
			srOfReplaceWith.color = new Color(1,1,1, 1);
			currentItemFade = 1;
			replaceWithFade = 0;

			crownsGO[currentCrown].SetActive(false);

			currentCrown = replaceWith;
			replaceWith = 0;
		}

		isAnimRunning = false;

	}
}
