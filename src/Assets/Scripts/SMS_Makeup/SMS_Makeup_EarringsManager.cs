/*
 * Cross-fades between earring sprites in earringsGO. ChangeEarringsMethod activates the chosen
 * entry and caches both renderers, and the coroutine moves alpha by 0.01 per step for 100 steps
 * before hiding the old entry.
 */
using UnityEngine;
using System.Collections;

public class SMS_Makeup_EarringsManager : MonoBehaviour {
	
	public GameObject[] earringsGO;
	
	public int currentEarring;
	public int replaceWith;
	SpriteRenderer srOfCurrentEarring;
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
	
	/// <summary>
	/// Ignores a request for the current index or one made during a fade; indexes must be valid for
	/// earringsGO.
	/// </summary>
	public void ChangeEarringsMethod(int replaceWithEarring)
	{
		if (currentEarring != replaceWithEarring && !isAnimRunning)
		{
			replaceWith = replaceWithEarring;


			
			
			earringsGO[replaceWith].SetActive(true);
			
			
			
			srOfCurrentEarring = earringsGO[currentEarring].GetComponent<SpriteRenderer>();
			srOfReplaceWith = earringsGO[replaceWith].GetComponent<SpriteRenderer>();
			
			
			StartCoroutine(ChangeEarringsE());

		}
	}
	
	IEnumerator ChangeEarringsE()
	{
		if (!isAnimRunning)
		{
			isAnimRunning = true;
			// Off then on restarts the particle effect for each swap.
			finishParticle.SetActive(false);
			finishParticle.SetActive(true);

			for (int i = 0; i < 100; i++)
			{
				currentItemFade -= 0.01f;
				replaceWithFade += 0.01f;
				
				srOfCurrentEarring.color = new Color(1,1,1, currentItemFade);
				srOfReplaceWith.color = new Color(1,1,1, replaceWithFade);
			yield return new WaitForSeconds(0.001f);
		}

			// Exact end values guard against float drift from the summed steps; the counters reset
			// to 1 and 0 so the next fade starts fresh.
			srOfCurrentEarring.color = new Color(1,1,1, 0);
			srOfReplaceWith.color = new Color(1,1,1, 1);
			currentItemFade = 1;
			replaceWithFade = 0;

			earringsGO[currentEarring].SetActive(false);

			currentEarring = replaceWith;
			replaceWith = 0;
		}

		isAnimRunning = false;

	}
}
