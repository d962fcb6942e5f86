/*
 * Shows one of seven dress-up side bars at a time. A switch slides every bar out to local x 350
 * and slides the chosen bar in to x 0 over 0.5 seconds. After 0.6 seconds it deactivates all seven
 * and reactivates only the chosen one. isAnim drops requests made while a switch is running.
 */
using UnityEngine;
using System.Collections;

public class SMS_Makeup_Dressup_ClickableSideBarManager : MonoBehaviour {
	
	public GameObject dressSideBar;
	public GameObject bagsSideBar;
	public GameObject shoesSideBar;
	public GameObject sunglassesSideBar;
	public GameObject necklaceSideBar;
	public GameObject earMufsSideBar;
	public GameObject socksSideBar;
	
	/// <summary>
	/// True from the moment SwitchSideBar starts a switch until the coroutine ends, including when
	/// the requested bar was already showing.
	/// </summary>
	private bool isAnim;

	private SoundController _soundController;
	
	void Start () 
	{
		_soundController = FindObjectOfType<SoundController>();
	}
	
	
	void Update () 
	{
		
	}
	
	/// <summary>
	/// Requests that arrive during a switch are discarded, not queued.
	/// </summary>
	public void SwitchSideBar(GameObject sideBar)
	{
		if (!isAnim)
		{
			isAnim = true;
			StartCoroutine(SwitchSideBarE(sideBar));
		}
	}
	
	IEnumerator SwitchSideBarE(GameObject sideBar)
	{
		// Local x below 1 means the bar already sits at 0; only bars parked off to the right, such
		// as at 350, go on to the switch.
		if (sideBar.transform.localPosition.x < 1)
		{
		}
		else
		{
			// Inactive objects don't update, so all seven are switched on before their slide-out
			// tweens start.
			dressSideBar.SetActive(true);
			bagsSideBar.SetActive(true);
			shoesSideBar.SetActive(true);
			sunglassesSideBar.SetActive(true);
			necklaceSideBar.SetActive(true);
			socksSideBar.SetActive(true);
			earMufsSideBar.SetActive(true);
			
			
			
			
			iTween.MoveTo(dressSideBar, iTween.Hash("position", new Vector3(350, 0, 0), "time", 0.5f, "islocal", true, "easetype", iTween.EaseType.linear));
			
			iTween.MoveTo(bagsSideBar, iTween.Hash("position", new Vector3(350, 0, 0), "time", 0.5f, "islocal", true, "easetype", iTween.EaseType.linear));

			iTween.MoveTo(shoesSideBar, iTween.Hash("position", new Vector3(350, 0, 0), "time", 0.5f, "islocal", true, "easetype", iTween.EaseType.linear));

			iTween.MoveTo(sunglassesSideBar, iTween.Hash("position", new Vector3(350, 0, 0), "time", 0.5f, "islocal", true, "easetype", iTween.EaseType.linear));

			iTween.MoveTo(necklaceSideBar, iTween.Hash("position", new Vector3(350, 0, 0), "time", 0.5f, "islocal", true, "easetype", iTween.EaseType.linear));


			iTween.MoveTo(earMufsSideBar, iTween.Hash("position", new Vector3(350, 0, 0), "time", 0.5f, "islocal", true, "easetype", iTween.EaseType.linear));

			iTween.MoveTo(socksSideBar, iTween.Hash("position", new Vector3(350, 0, 0), "time", 0.5f, "islocal", true, "easetype", iTween.EaseType.linear));


			// Placing the chosen bar at 350 first makes it always enter from the right, even if it
			// was left elsewhere.
			sideBar.transform.localPosition = new Vector3(350,0,0);
			  _soundController.PlaySidebarSound();
			iTween.MoveTo(sideBar, iTween.Hash("position", new Vector3(0, 0, 0), "time", 0.5f, "islocal", true, "easetype", iTween.EaseType.linear));
			
			
			
			// This outlasts the 0.5 second tweens, so nothing is deactivated mid-slide.
			yield return new WaitForSeconds(0.6f);
			
			dressSideBar.SetActive(false);
			bagsSideBar.SetActive(false);
			shoesSideBar.SetActive(false);
			sunglassesSideBar.SetActive(false);
			necklaceSideBar.SetActive(false);
			earMufsSideBar.SetActive(false);
			socksSideBar.SetActive(false);
			
			sideBar.SetActive(true);
		}
		
		isAnim = false;
	}
	
	
	
	/// <summary>
	/// Moves all seven bars out with the same tween but leaves them active and ignores isAnim.
	/// </summary>
	void OffScreenAllSideBar()
	{
		iTween.MoveTo(dressSideBar, iTween.Hash("position", new Vector3(350, 0, 0), "time", 0.5f, "islocal", true, "easetype", iTween.EaseType.linear));
		
		iTween.MoveTo(bagsSideBar, iTween.Hash("position", new Vector3(350, 0, 0), "time", 0.5f, "islocal", true, "easetype", iTween.EaseType.linear));
		
		iTween.MoveTo(shoesSideBar, iTween.Hash("position", new Vector3(350, 0, 0), "time", 0.5f, "islocal", true, "easetype", iTween.EaseType.linear));
		
		iTween.MoveTo(sunglassesSideBar, iTween.Hash("position", new Vector3(350, 0, 0), "time", 0.5f, "islocal", true, "easetype", iTween.EaseType.linear));
		
		iTween.MoveTo(necklaceSideBar, iTween.Hash("position", new Vector3(350, 0, 0), "time", 0.5f, "islocal", true, "easetype", iTween.EaseType.linear));
		
		
		iTween.MoveTo(earMufsSideBar, iTween.Hash("position", new Vector3(350, 0, 0), "time", 0.5f, "islocal", true, "easetype", iTween.EaseType.linear));
		
		iTween.MoveTo(socksSideBar, iTween.Hash("position", new Vector3(350, 0, 0), "time", 0.5f, "islocal", true, "easetype", iTween.EaseType.linear));
		
	}
}
