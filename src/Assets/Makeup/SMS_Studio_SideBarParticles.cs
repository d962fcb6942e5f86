/*
 * Sidebar panel that hides itself 2.5 seconds after Start. It passes each pick to the
 * SMS_Studio_Particle on itemsGO, which swaps the item in without fading.
 */
using UnityEngine;

public class SMS_Studio_SideBarParticles : MonoBehaviour {

	public GameObject itemsGO;
	SMS_Studio_Particle _SMS_Studio_Particle;
	SoundController _soundController;
	void Start () {
		_soundController = FindObjectOfType<SoundController>();
		_SMS_Studio_Particle = itemsGO.GetComponent<SMS_Studio_Particle>();
		Invoke("DisableMe",2.5f);
	}

	void DisableMe () {
		gameObject.SetActive(false);
	}

	
	// Update is called once per frame
	void Update () {
		
	}

	public void ChangeItems(int itemToAppear){
		// Converts the 1-based pick to an array index.
		itemToAppear--;
		_SMS_Studio_Particle.ChangeItemsMethod(itemToAppear);
		_soundController.PlaySidebarSelectItemSound();
	}
}
