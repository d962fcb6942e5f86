/*
 * Replaces the worn item by flying a child copy of the new item from the pointer to the item's
 * place, then showing the item itself and deactivating the previous one.
 */
using UnityEngine;
using System.Collections;

public class SMS_Makeup_DressManager : MonoBehaviour {
	
	public GameObject[] itemGO;
	
	public int currentGO;
	public int replaceWith;
	SpriteRenderer srOfCurrentGO;
	SpriteRenderer srOfReplaceWith;
	float currentObjectFade = 1;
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
	
	public void ChangeObjectMethod(int replaceWithObject)
	{
		if (currentGO != replaceWithObject && !isAnimRunning)
		{
			replaceWith = replaceWithObject;

			// The coroutine sets isAnimRunning before its first yield, so the guard above already
			// holds when the particle restarts; turning finishParticle off then on replays it.
			StartCoroutine(ChangeObjectFlyingE());
			finishParticle.SetActive(false);
			finishParticle.SetActive(true);
		}
	}
	
	IEnumerator ChangeObjectFlyingE()
	{
		if (!isAnimRunning)
		{
			isAnimRunning = true;
			itemGO[replaceWith].SetActive(true);
			
			// The item's own sprite stays hidden while its first child, which must exist at index
			// 0, grows from scale 0 to 1 and moves from the pointer to local zero over 0.6
			// seconds.
			itemGO[replaceWith].GetComponent<SpriteRenderer>().enabled = false;
			
			GameObject flyingGO = itemGO[replaceWith].transform.GetChild(0).gameObject;
			flyingGO.SetActive(true);
			flyingGO.transform.position = Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, 10.0f));
			flyingGO.transform.localScale = new Vector3(0, 0, 0);
			
			iTween.MoveTo(flyingGO.gameObject, iTween.Hash("position", Vector3.zero, "time", 0.6f, "islocal", true, "easetype", iTween.EaseType.linear));
			iTween.ScaleTo(flyingGO.gameObject, iTween.Hash("scale", Vector3.one, "time", 0.6f, "islocal", true, "easetype", iTween.EaseType.linear));

			// 0.7 seconds lets both tweens finish before the swap.
			yield return new WaitForSeconds(0.7f);

			itemGO[replaceWith].GetComponent<SpriteRenderer>().enabled = true;
			
			flyingGO.SetActive(false);
			
			itemGO[currentGO].SetActive(false);

			currentGO = replaceWith;
			
			replaceWith = 0;
			
			isAnimRunning = false;
		}
	}
}
