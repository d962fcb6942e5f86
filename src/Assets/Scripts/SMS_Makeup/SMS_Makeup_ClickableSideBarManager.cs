/*
 * Shows one of four side bars at a time by sliding all of them off to local x 350 and sliding the
 * chosen one in to x 0 over half a second. isAnim blocks a new switch until the running one
 * finishes, and after the 0.6 second wait only the chosen bar is left active.
 */
using UnityEngine;
using System.Collections;

public class SMS_Makeup_ClickableSideBarManager : MonoBehaviour {

	public GameObject eyeSideBar;
	public GameObject hairsSideBar;
	public GameObject earringsSideBar;
	public GameObject crownsSideBar;

	private bool isAnim;

	private SoundController _soundController;
	
	void Start () 
	{
		_soundController = FindObjectOfType<SoundController>();
	}
	

	void Update () 
	{

	}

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
		// A bar whose local x is below 1 already sits at 0, so asking for it again does nothing;
		// bars parked at 350 go on to the switch.
		if (sideBar.transform.localPosition.x < 1)
		{
		}
		else
		{
			eyeSideBar.SetActive(true);
			hairsSideBar.SetActive(true);
			earringsSideBar.SetActive(true);
			crownsSideBar.SetActive(true);
			
			
			
			
			
			iTween.MoveTo(eyeSideBar, iTween.Hash("position", new Vector3(350, 0, 0), "time", 0.5f, "islocal", true, "easetype", iTween.EaseType.linear));
			
			iTween.MoveTo(hairsSideBar, iTween.Hash("position", new Vector3(350, 0, 0), "time", 0.5f, "islocal", true, "easetype", iTween.EaseType.linear));
			
			iTween.MoveTo(earringsSideBar, iTween.Hash("position", new Vector3(350, 0, 0), "time", 0.5f, "islocal", true, "easetype", iTween.EaseType.linear));
			
			
			iTween.MoveTo(crownsSideBar, iTween.Hash("position", new Vector3(350, 0, 0), "time", 0.5f, "islocal", true, "easetype", iTween.EaseType.linear));
			
			// Snapping the chosen bar to 350 first makes it always slide in from the right,
			// whatever position it had.
			sideBar.transform.localPosition = new Vector3(350,0,0);
			  _soundController.PlaySidebarSound();
			iTween.MoveTo(sideBar, iTween.Hash("position", new Vector3(0, 0, 0), "time", 0.5f, "islocal", true, "easetype", iTween.EaseType.linear));



			// The wait outlasts the 0.5 second tweens, so bars are only deactivated after they
			// stop moving.
			yield return new WaitForSeconds(0.6f);
			
			eyeSideBar.SetActive(false);
			hairsSideBar.SetActive(false);
			earringsSideBar.SetActive(false);
			crownsSideBar.SetActive(false);
			
			sideBar.SetActive(true);
		}

		isAnim = false;
	}



	/// <summary>
	/// Slides all four out without the isAnim guard and without deactivating them.
	/// </summary>
	void OffScreenAllSideBar()
	{
		iTween.MoveTo(eyeSideBar, iTween.Hash("position", new Vector3(350, 0, 0), "time", 0.5f, "islocal", true, "easetype", iTween.EaseType.linear));
		
		iTween.MoveTo(hairsSideBar, iTween.Hash("position", new Vector3(350, 0, 0), "time", 0.5f, "islocal", true, "easetype", iTween.EaseType.linear));
		
		iTween.MoveTo(earringsSideBar, iTween.Hash("position", new Vector3(350, 0, 0), "time", 0.5f, "islocal", true, "easetype", iTween.EaseType.linear));
		
		
		iTween.MoveTo(crownsSideBar, iTween.Hash("position", new Vector3(350, 0, 0), "time", 0.5f, "islocal", true, "easetype", iTween.EaseType.linear));
	}

}
