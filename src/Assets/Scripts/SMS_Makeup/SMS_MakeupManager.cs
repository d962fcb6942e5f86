/*
 * Runs the gameplay screen, which switches among makeup, dressup and studio modes. Start reads the
 * mode saved under SELECTED_SCENE and enters it. Each mode coroutine is guarded by its own flag:
 * it slides the other side bars out to x 350, swaps backgrounds, raises its bottom bar and tweens
 * characterParent to that mode's position and scale. The makeup bottom tray scrolls in steps of 6
 * units, and currentMakeupBottomPanel tracks which makeup side panel is shown. Studio mode leads
 * to a screenshot and a done popup, and GameplayEnd shows an ad and fades back to the selection
 * screen.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using System;

public class SMS_MakeupManager : MonoBehaviour
{
	public GameObject characterParent;
	private Slider _slider;
	public float scaleAmount;
	public float positionAmount = 1.6f;
	/// <summary>
	/// Duration in seconds of every character move and scale tween on a mode switch.
	/// </summary>
	public float zoomInOutTime = 0.5f;
	public GameObject dressUpBg;
	public GameObject makeupBg;

	public GameObject makeupBottomBar;
	public GameObject dressupBottomBar;
	public GameObject studioBottomBar;
	public GameObject makeupBottomScroll;

	public GameObject makeupSideBar;
	public GameObject dressupSideBar;
	public GameObject studioSideBar;

	/// <summary>
	/// Set for the length of one scroll tween, so repeated taps or a held key cannot stack scroll
	/// moves.
	/// </summary>
	private bool isScrolling;
	public GameObject[] childsOfMakeUpSideBar;
	/// <summary>
	/// Index into childsOfMakeUpSideBar of the panel now shown. It starts at 0 and moves by one on
	/// each scroll step.
	/// </summary>
	private int currentMakeupBottomPanel;
	public GameObject scrollButton;
	/// <summary>
	/// Keeps PopBtnE looping. Only studio mode clears it.
	/// </summary>
	private bool canPop = true;
	private AdsController _adsController;
	/// <summary>
	/// Stays true until makeup mode has been entered once. While it is true, the scroll button
	/// appears only after a 5 s delay instead of at once.
	/// </summary>
	private bool firstTimeZoomIn = true;
	public Fade _fade;
	public TweenPosition tweenPosMakeUpBottomTray;
	public TweenPosition tweenPosMakeUpScrollTray;
	/// <summary>
	/// Each mode switch sets its own flag and clears the other two. A mode coroutine does nothing
	/// if its flag is already set.
	/// </summary>
	private bool isMakeup;
	private bool isDressup;
	private bool isStudio;
	public GameObject studioBg;
	public GameObject cameraIcon;
	public GameObject switchScreenParent;
	public GameObject finalDonePopup;
	public GameObject makeupBtn;
	public GameObject dressBtn;
	public GameObject studioBtn;
	/// <summary>
	/// The button PopBtnE pulses. Mode switches move it ahead: entering makeup points it at
	/// dressBtn, and entering dressup points it at studioBtn.
	/// </summary>
	public GameObject btnToPop;
	private SoundController _soundController;
	private string  strFilePath;
	private string fullPath;

	void Start()
	{
		_soundController=FindObjectOfType<SoundController>();
		_adsController = FindObjectOfType<AdsController>();
		strFilePath = Application.persistentDataPath;
		// The file name is a random integer from 0 to 4999, chosen once per scene load, so every
		// capture in a session writes to the same path.
		fullPath = strFilePath + "/" + UnityEngine.Random.Range (0, 5000);
		StartCoroutine(PopBtnE());
		// After 3 s, only the current makeup panel is left active.
		Invoke("DisableMakeupSideBar",3);
			
		// The stored SELECTED_SCENE picks the starting mode. A value that matches none of the
		// three enters no mode.
		if(MyUtils.GetString(MyConstants.SELECTED_SCENE)==MyConstants.MAKE_UP){

			// Makeup start enables the tray tweens directly instead of running MakeupZoomInE.
			// isMakeup therefore stays false, so a later makeup tap still runs the full switch.
			tweenPosMakeUpBottomTray.enabled = true;
			tweenPosMakeUpScrollTray.enabled = true;
			firstTimeZoomIn = false;
			makeupBg.SetActive(true);
			// The scroll button appears 5 s in, the same as the first-entry delay in
			// MakeupZoomInE.
			Invoke("EnableScrollButtonsOfMakeUp",5f);
			Debug.Log (MyConstants.SELECTED_SCENE);

		}
		else if(MyUtils.GetString(MyConstants.SELECTED_SCENE)==MyConstants.DRESS_UP){
			Debug.Log (MyConstants.SELECTED_SCENE);
			DressupZoomOut();

		}
		else if(MyUtils.GetString(MyConstants.SELECTED_SCENE)==MyConstants.STUDIO){
			SwitchToStudio();
						
			Debug.Log (MyConstants.SELECTED_SCENE);

		}

	}
	/// <summary>
	/// Besides showing the scroll button, this makes the dressup button the next one to pulse and
	/// opens the makeup analytics session.
	/// </summary>
	void EnableScrollButtonsOfMakeUp(){
		scrollButton.SetActive(true);
		btnToPop=dressBtn;
		FlurryAnalyticsCheck.StartFlurry(Application.loadedLevelName+"--Makeup");
	}

	/// <summary>
	/// Hides every makeup panel and then re-shows the current one. The scroll button is shown here
	/// only when the scene started in makeup mode.
	/// </summary>
	void DisableMakeupSideBar(){
			for(int i=0;i<childsOfMakeUpSideBar.Length;i++){
				childsOfMakeUpSideBar[i].SetActive(false);
			}
			childsOfMakeUpSideBar[currentMakeupBottomPanel].SetActive(true);
			if(MyUtils.GetString(MyConstants.SELECTED_SCENE)==MyConstants.MAKE_UP)
			{
				scrollButton.SetActive(true);
			}
		}
	
	/// <summary>
	/// GetKey is true on every frame a key is held. The isScrolling and isDressup guards stop the
	/// held X, C and V keys from restarting their tweens each frame.
	/// </summary>
	void Update()
	{
		if(Input.GetKey(KeyCode.Z))    // HOME BUTTON TO MAINMENU
			{
			Application.LoadLevel("SMS_SelectionScreen");
		}
		
		if(Input.GetKey(KeyCode.X))
			{

			DressupZoomOut();
			
		}
		
		if(Input.GetKey(KeyCode.C)){  //scroll right
			
			ScrollRight();  //RIGHT
		}
		if(Input.GetKey(KeyCode.V))
			ScrollLeft();   //LEFT
	}

	/// <summary>
	/// Each of these three zoom handlers only plays the tap sound.
	/// </summary>
	void NecklaceZoom()
	{
		
		_soundController.PlayButtonTapSound();

	}

	void SunglassesZoom()
	{
		_soundController.PlayButtonTapSound();
		
		
	}

	void ShoesBagsDressZoom()
	{
		_soundController.PlayButtonTapSound();
		
		
	}


	/// <summary>
	/// Resets the makeup button from any mid-pulse scale and starts the switch. On the first entry
	/// it also enables the scroll tray tween.
	/// </summary>
	public void MakeupZoomIn()
	{
		makeupBtn.transform.localScale=Vector3.one;
		StartCoroutine(MakeupZoomInE());
		if(firstTimeZoomIn){

			tweenPosMakeUpScrollTray.enabled = true;
		}
		btnToPop=dressBtn;
		
	}

	IEnumerator MakeupZoomInE()
	{
		// Re-entering makeup while already in it does nothing here, but the caller still resets
		// btnToPop.
		if(!isMakeup){
			FlurryAnalyticsCheck.EndSessionFlurry();
			FlurryAnalyticsCheck.StartFlurry(Application.loadedLevelName+"--Makeup");
			_soundController.PlaySwitchScreenSound();
			MyUtils.SetBool(MyConstants.MAKE_UP,true);
			isMakeup = true;
			isDressup = false;
			isStudio = false;
			dressUpBg.SetActive(false);
			makeupBg.SetActive(true);
			studioBg.SetActive(false);
			// After the first entry the scroll button shows at once. The first entry instead waits
			// 5 s further down.
			if(!firstTimeZoomIn)
			{
			scrollButton.SetActive(true);
			}
			// Side bars slide out to x 350 first. After 0.5 s they are disabled, and the makeup
			// bar slides in to 0.
			iTween.MoveTo(dressupSideBar,iTween.Hash("position",new Vector3(350,0,0),"time",0.5f,"islocal",true,"easetype",iTween.EaseType.linear));
			iTween.MoveTo(studioSideBar,iTween.Hash("position",new Vector3(350,0,0),"time",0.5f,"islocal",true,"easetype",iTween.EaseType.linear));
			yield return new WaitForSeconds(0.5f);
			dressupSideBar.SetActive(false);
			studioSideBar.SetActive(false);
			makeupSideBar.SetActive(true);
			iTween.MoveTo(makeupSideBar,iTween.Hash("position",new Vector3(0,0,0),"time",0.5f,"islocal",true,"easetype",iTween.EaseType.linear));
			// Outgoing bottom bars drop to y -6 right away. The incoming bar and the camera icon
			// move only after a 0.5 s delay, so the bars never overlap.
			iTween.MoveTo(dressupBottomBar,iTween.Hash("position",new Vector3(0,-6,0),"time",0.5f,"islocal",true,"easetype",iTween.EaseType.linear));
			iTween.MoveTo(studioBottomBar,iTween.Hash("position",new Vector3(0,-6,0),"time",0.5f,"islocal",true,"easetype",iTween.EaseType.linear));
			iTween.MoveTo(cameraIcon.gameObject,iTween.Hash("position",new Vector3(-6,0,0),"time",0.5f,"delay",0.5f,"islocal",true,"easetype",iTween.EaseType.linear));
			iTween.MoveTo(makeupBottomBar,iTween.Hash("position",new Vector3(0,0,0),"time",0.5f,"delay",0.5f,"islocal",true,"easetype",iTween.EaseType.linear));
			// Makeup is the close-up view, with the character at y -11 and scale 1. Dressup uses y
			// 5.3 with scale 0.2, and studio uses y 5.3 with scale 0.17.
			iTween.MoveTo(characterParent,iTween.Hash("position",new Vector3(0,-11,0),"time",zoomInOutTime,"islocal",true,"easetype",iTween.EaseType.linear));
			iTween.ScaleTo(characterParent,iTween.Hash("scale",new Vector3(1,1f,1),"time",zoomInOutTime,"islocal",true,"easetype",iTween.EaseType.linear));

			if(firstTimeZoomIn){
				Debug.Log ("First time zoomIn lkjdflj ");
				// Cleared before the 5 s wait, so the delayed reveal happens only on the first
				// makeup entry.
				firstTimeZoomIn=false;
				yield return new WaitForSeconds (5f);

				Debug.Log ("Now button activated ");
				scrollButton.SetActive(true);
			}

		}
	}

	/// <summary>
	/// The DRESS_UP flag, button scale reset and btnToPop change happen on every call. Only the
	/// coroutine is skipped when already in dressup, which lets the X key call this every frame.
	/// </summary>
	public void DressupZoomOut()
	{
		StartCoroutine(DressupZoomOutE());
		MyUtils.SetBool(MyConstants.DRESS_UP,true);
		dressBtn.transform.localScale=Vector3.one;
		btnToPop=studioBtn;
	}
	
	IEnumerator DressupZoomOutE()
	{
		if(!isDressup){
			FlurryAnalyticsCheck.EndSessionFlurry();
			FlurryAnalyticsCheck.StartFlurry(Application.loadedLevelName+"--Dressup");
			MyUtils.SetBool(MyConstants.DRESS_UP,true);
			_soundController.PlaySwitchScreenSound();

			isDressup=true;
			isMakeup=false;
			isStudio=false;
			dressUpBg.SetActive(true);
			makeupBg.SetActive(false);
			studioBg.SetActive(false);
			// The scroll button belongs to makeup mode, so it hides whenever another mode is
			// entered.
			scrollButton.SetActive(false);
			iTween.MoveTo(makeupSideBar,iTween.Hash("position",new Vector3(350,0,0),"time",0.5f,"islocal",true,"easetype",iTween.EaseType.linear));
			iTween.MoveTo(studioSideBar,iTween.Hash("position",new Vector3(350,0,0),"time",0.5f,"islocal",true,"easetype",iTween.EaseType.linear));
			yield return new WaitForSeconds(0.5f);
			makeupSideBar.SetActive(false);
			studioSideBar.SetActive(false);
			dressupSideBar.SetActive(true);
			iTween.MoveTo(dressupSideBar,iTween.Hash("position",new Vector3(0,0,0),"time",0.5f,"islocal",true,"easetype",iTween.EaseType.linear));
			iTween.MoveTo(makeupBottomBar,iTween.Hash("position",new Vector3(0,-6,0),"time",0.5f,"islocal",true,"easetype",iTween.EaseType.linear));
			iTween.MoveTo(studioBottomBar,iTween.Hash("position",new Vector3(0,-6,0),"time",0.5f,"islocal",true,"easetype",iTween.EaseType.linear));
			iTween.MoveTo(cameraIcon.gameObject,iTween.Hash("position",new Vector3(-6,0,0),"time",0.5f,"delay",0.5f,"islocal",true,"easetype",iTween.EaseType.linear));
			iTween.MoveTo(dressupBottomBar,iTween.Hash("position",new Vector3(0,0,0),"time",0.5f,"delay",0.5f,"islocal",true,"easetype",iTween.EaseType.linear));
			iTween.MoveTo(characterParent,iTween.Hash("position",new Vector3(0,5.3f,0),"time",zoomInOutTime,"islocal",true,"easetype",iTween.EaseType.linear));
			iTween.ScaleTo(characterParent,iTween.Hash("scale",new Vector3(.2f,0.2f,0.2f),"time",zoomInOutTime,"islocal",true,"easetype",iTween.EaseType.linear));
		}
		
	}
	

	/// <summary>
	/// isScrolling is checked here and again inside the coroutine. The tap sound plays on every
	/// call.
	/// </summary>
	public void ScrollRight(){

		if(!isScrolling)
			StartCoroutine(ScrollRightE());
		_soundController.PlayButtonTapSound();
		
	}
	
	public void ScrollLeft(){
		if(!isScrolling)
			StartCoroutine(ScrollLeftE());
		_soundController.PlayButtonTapSound();
		
	}

	IEnumerator ScrollRightE()
	{
		if(!isScrolling){
			isScrolling=true;
			// A right scroll moves the tray 6 units left while x > -42. From x 0 that allows seven
			// steps down to -42, and each step raises the panel index, so at x -12 the index is 2.
			if(makeupBottomScroll.transform.localPosition.x>-42)            
			{
				_soundController.PlaySidebarSound();
				CurrentSideBarMethod(1);
				iTween.MoveTo(makeupBottomScroll,iTween.Hash("position",new Vector3((makeupBottomScroll.transform.localPosition.x-6),0,0),"time",0.5f,"islocal",true,"easetype",iTween.EaseType.linear));
				// Waits a little past the 0.5 s tween so the next step reads the settled x.
				yield return new WaitForSeconds(.55f);
			}
			// Cleared even when no move happened at the limit, so reaching an edge never locks
			// scrolling.
			isScrolling=false;
		}
	}
	IEnumerator ScrollLeftE()
	{
		if(!isScrolling){
			isScrolling=true;
			// Left scroll is allowed while x < 0, mirroring the right-hand limit.
			if(makeupBottomScroll.transform.localPosition.x<0){
				_soundController.PlaySidebarSound();
				CurrentSideBarMethod(-1);
				iTween.MoveTo(makeupBottomScroll,iTween.Hash("position",new Vector3((makeupBottomScroll.transform.localPosition.x+6),0,0),"time",0.5f,"islocal",true,"easetype",iTween.EaseType.linear));
				yield return new WaitForSeconds(.55f);
			}
			isScrolling=false;
		}
	}

	void CurrentSideBarMethod(int i)
	{
		StartCoroutine(CurrentSideBarMethodE(i));
	}

	/// <summary>
	/// Adds index up front, slides every panel out to x 350, then after 0.5 s hides them all and
	/// slides only the new panel back to 0. There must be one panel per scroll position: eight for
	/// x 0 to -42 when the tray starts at 0.
	/// </summary>
	IEnumerator CurrentSideBarMethodE(int index)
	{
		currentMakeupBottomPanel+=index;
		for(int i=0;i<childsOfMakeUpSideBar.Length;i++){
			childsOfMakeUpSideBar[i].SetActive(true);
			iTween.MoveTo(childsOfMakeUpSideBar[i].gameObject,iTween.Hash("position",new Vector3(350,0,0),"time",0.5f,"islocal",true,"easetype",iTween.EaseType.linear));
		}
		yield return new WaitForSeconds(0.5f);
		for(int i=0;i<childsOfMakeUpSideBar.Length;i++){
			childsOfMakeUpSideBar[i].SetActive(false);
		}
		childsOfMakeUpSideBar[currentMakeupBottomPanel].SetActive(true);
		iTween.MoveTo(childsOfMakeUpSideBar[currentMakeupBottomPanel].gameObject,iTween.Hash("position",new Vector3(0,0,0),"time",0.5f,"islocal",true,"easetype",iTween.EaseType.linear));
	}

	public void SwitchToStudio()
	{
		// STUDIO flag and button scale are reset on every call; the coroutine skips the switch
		// when already in studio.
		StartCoroutine(SwitchToStudioE());
		MyUtils.SetBool(MyConstants.STUDIO,true);
		studioBtn.transform.localScale=Vector3.one;
		
		
		
	}
	
	IEnumerator SwitchToStudioE()
	{
		if(!isStudio){
			FlurryAnalyticsCheck.EndSessionFlurry();
			FlurryAnalyticsCheck.StartFlurry(Application.loadedLevelName+"--Studio");
			MyUtils.SetBool(MyConstants.STUDIO,true);
			_soundController.PlaySwitchScreenSound();

			// Ends PopBtnE's loop after its current pulse. Nothing in this class sets canPop
			// again.
			canPop=false;
			isStudio=true;
			isMakeup=false;
			isDressup=false;
			scrollButton.SetActive(false);
			dressUpBg.SetActive(false);
			makeupBg.SetActive(false);
			studioBg.SetActive(true);
			iTween.MoveTo(makeupSideBar,iTween.Hash("position",new Vector3(350,0,0),"time",0.5f,"islocal",true,"easetype",iTween.EaseType.linear));
			iTween.MoveTo(dressupSideBar,iTween.Hash("position",new Vector3(350,0,0),"time",0.5f,"islocal",true,"easetype",iTween.EaseType.linear));
			// Unlike the other modes, the studio bar slides in while the others slide out. The
			// camera icon then comes in to x 0 along with the studio bottom bar.
			iTween.MoveTo(studioSideBar,iTween.Hash("position",new Vector3(0,0,0),"time",0.5f,"islocal",true,"easetype",iTween.EaseType.linear));
			yield return new WaitForSeconds(0.5f);
			makeupSideBar.SetActive(false);
			dressupSideBar.SetActive(false);
			studioSideBar.SetActive(true);
			iTween.MoveTo(makeupBottomBar,iTween.Hash("position",new Vector3(0,-6,0),"time",0.5f,"islocal",true,"easetype",iTween.EaseType.linear));
			iTween.MoveTo(dressupBottomBar,iTween.Hash("position",new Vector3(0,-6,0),"time",0.5f,"delay",0.5f,"islocal",true,"easetype",iTween.EaseType.linear));
			iTween.MoveTo(studioBottomBar,iTween.Hash("position",new Vector3(0,0,0),"time",0.5f,"delay",0.5f,"islocal",true,"easetype",iTween.EaseType.linear));
			iTween.MoveTo(cameraIcon.gameObject,iTween.Hash("position",new Vector3(0,0,0),"time",0.5f,"delay",0.5f,"islocal",true,"easetype",iTween.EaseType.linear));
			iTween.MoveTo(characterParent,iTween.Hash("position",new Vector3(0,5.3f,0),"time",zoomInOutTime,"islocal",true,"easetype",iTween.EaseType.linear));
			iTween.ScaleTo(characterParent,iTween.Hash("scale",new Vector3(0.17f,0.17f,0.17f),"time",zoomInOutTime,"islocal",true,"easetype",iTween.EaseType.linear));
		}
		yield return new WaitForSeconds(0.1f);
		
	}

	/// <summary>
	/// After 2 s, pulses btnToPop twice every 2 to 4 random seconds while canPop holds. btnToPop is
	/// read on each pulse, so a mode switch retargets the next pulse.
	/// </summary>
	IEnumerator PopBtnE()
	{
		yield return new WaitForSeconds(2);
		while(canPop){
			yield return new WaitForSeconds(UnityEngine.Random.Range(2f,4.0f));
			iTween.ScaleTo(btnToPop.gameObject,iTween.Hash("scale",new Vector3(1.3f,1.3f,1.3f),"time",0.15f,"islocal",true,"easetype",iTween.EaseType.linear));
			yield return new WaitForSeconds(0.13f);
			iTween.ScaleTo(btnToPop.gameObject,iTween.Hash("scale",new Vector3(1f,1f,1f),"time",0.15f,"islocal",true,"easetype",iTween.EaseType.linear));
			yield return new WaitForSeconds(0.13f);
			iTween.ScaleTo(btnToPop.gameObject,iTween.Hash("scale",new Vector3(1.3f,1.3f,1.3f),"time",0.15f,"islocal",true,"easetype",iTween.EaseType.linear));
			yield return new WaitForSeconds(0.13f);
			iTween.ScaleTo(btnToPop.gameObject,iTween.Hash("scale",new Vector3(1f,1f,1f),"time",0.15f,"islocal",true,"easetype",iTween.EaseType.linear));
		}
	}
	/// <summary>
	/// Clears the screen for the shot. The camera icon, studio bottom bar and side bar slide off,
	/// and switchScreenParent slides to x -400 over 1 s.
	/// </summary>
	void CameraIconClick()
	{
		Debug.Log("Camera Icon Clicked");
		iTween.MoveTo(cameraIcon,iTween.Hash("position",new Vector3(-6,0,0),"time",0.5f,"islocal",true,"easetype",iTween.EaseType.linear));
		iTween.MoveTo(studioBottomBar,iTween.Hash("position",new Vector3(0,-6,0),"time",0.5f,"islocal",true,"easetype",iTween.EaseType.linear));
		iTween.MoveTo(switchScreenParent,iTween.Hash("position",new Vector3(-400,0,0),"time",1f,"islocal",true,"easetype",iTween.EaseType.linear));
		iTween.MoveTo(studioSideBar,iTween.Hash("position",new Vector3(350,0,0),"time",0.5f,"islocal",true,"easetype",iTween.EaseType.linear));
		StartCoroutine(CaptureThenDone());
		
	}
	
	IEnumerator CaptureThenDone()
	{
		// The 1.2 s wait outlasts the 1 s slide, so the capture sees the cleared screen. Supersize
		// 2 captures at twice the screen resolution.
		yield return new WaitForSeconds(1.2f);
		Application.CaptureScreenshot (fullPath,2);
		_soundController.PlayCameraCaptureSound();
		Debug.Log (fullPath);
		yield return new WaitForSeconds(1);
		// The done popup appears one second after the capture.
		finalDonePopup.SetActive(true);
		
	}

	void FinalCapture()
	{
		// Writes to the same fullPath that CaptureThenDone uses.
		Application.CaptureScreenshot (fullPath,2);
		Debug.Log (fullPath);
	}
	
	public void DoneHomeButton()
	{
		GameplayEnd ();
	}

	
	public void GameplayEnd()
	{
		Debug.Log ("GameplayEnd");
		StartCoroutine (GameplayEndE ());
	}
	
	
	/// <summary>
	/// Shows the ad and starts the fade at once. It then ends the analytics session and loads the
	/// selection screen one second later.
	/// </summary>
	IEnumerator GameplayEndE()
	{
		_adsController.SHOW_UNITY ();
		_fade.FadeIn();
		FlurryAnalyticsCheck.EndSessionFlurry();
		yield return new WaitForSeconds (1);		
		Application.LoadLevel("SMS_SelectionScreen");
	}
	
	
    
}
