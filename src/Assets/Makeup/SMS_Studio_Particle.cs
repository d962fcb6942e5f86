/*
 * Swaps which one of itemsGO is shown: the chosen index is activated and the previously shown one
 * is deactivated, with no fade.
 */
using UnityEngine;

public class SMS_Studio_Particle : MonoBehaviour {

	public GameObject[] itemsGO;
	public int currentItem;
	public int replaceWith;

	SoundController _soundController;

	void Start () {
		_soundController = FindObjectOfType<SoundController>();
	}
	
	// Update is called once per frame
	void Update () {
		
	}

	public void ChangeItemsMethod(int replaceWithItem){

		// A repeat pick is skipped, because it would otherwise hide the item that was just shown.
		if(currentItem != replaceWithItem){
			replaceWith = replaceWithItem;
			itemsGO[replaceWith].SetActive(true);
			itemsGO[currentItem].SetActive(false);
			currentItem = replaceWith;			
		}
	}
}
