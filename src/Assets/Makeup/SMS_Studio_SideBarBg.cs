/*
 * Sidebar panel that hides itself 2.5 seconds after Start. It forwards each 1-based item pick to
 * the SMS_Studio_WingsBgManager on itemsGO and then plays the select sound.
 */
using UnityEngine;

public class SMS_Studio_SideBarBg : MonoBehaviour {

	public GameObject itemsGO;
	SMS_Studio_WingsBgManager _SMS_Studio_WingsBgManager;
	SoundController _soundController;
	void Start () {
		_soundController = FindObjectOfType<SoundController>();
		_SMS_Studio_WingsBgManager = itemsGO.GetComponent<SMS_Studio_WingsBgManager>();
		Invoke("DisableMe",2.5f);
	}

	void DisableMe () {
		gameObject.SetActive(false);
	}

	
	// Update is called once per frame
	void Update () {
		
	}

	public void ChangeItems(int itemToAppear){
		// Converts the pick from 1-based to 0-based: item 3 becomes index 2.
		itemToAppear--;
		_SMS_Studio_WingsBgManager.ChangeItemsMethod(itemToAppear);
		_soundController.PlaySidebarSelectItemSound();
	}
}
