/*
 * Main menu controller. On start it opens analytics sessions, begins an idle pulse on the play
 * button, polls for an interstitial ad and starts background music. Each button handler stores its
 * button in btnGO, which ButtonClickAnimE reads to pop that button, and then acts after a delay.
 * Play stops the idle pulse and fades into the selection scene, while rate and more-games open a
 * link one second later through Invoke by name. The sound controller and fader are found at
 * runtime and are null-checked on most paths.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class SMS_MainmenuManager : MonoBehaviour {
	private SoundController _soundController;
	public GameObject playBtnGO;
	public GameObject moreGameBtnGO;
	public GameObject rateUsBtnGO;
	private GameObject btnGO;
	private Fade _fade;
	public GameObject particle;
	private bool isAnim = true;
	/// <summary>
	/// Holds the running PopAnimE instance so that PlayButtonMethod can stop that exact coroutine.
	/// </summary>
	private IEnumerator popAnimRoutine;

	void Start () 
	{
		FlurryAnalyticsCheck.StartFlurry(Application.loadedLevelName);
		FlurryAnalyticsCheck.StartFlurry("GameplayTime");
		_soundController=FindObjectOfType<SoundController>();
		StartCoroutine(popAnimRoutine = PopAnimE());
		_fade = FindObjectOfType<Fade>();
		callAds ();
		if(_soundController!=null)
		{
			_soundController.PlayBgMusic();
		}
	}


	void Update () 
	{
		
	}

	public void PlayButtonMethod () 
	{
		btnGO = playBtnGO;
		// Clearing isAnim and stopping the coroutine both end the idle pulse. Resetting the scale
		// undoes a pulse that was cut off midway.
		isAnim = false;
		StopCoroutine(popAnimRoutine);
		playBtnGO.transform.localScale = Vector3.one;
		StartCoroutine(ButtonClickAnimE());
		StartCoroutine(PlayE());
		if(_soundController!=null)
		{
			_soundController.PlayButtonTapSound();
		}
	}

	public void RateUsButtonMethod () 
	{
		btnGO = rateUsBtnGO;
		StartCoroutine(ButtonClickAnimE());
		Invoke("RateUs",1.0f);
		_soundController.PlayButtonTapSound();
	}

	public void MoreGamesButtonMethod () 
	{
		btnGO = moreGameBtnGO;
		StartCoroutine(ButtonClickAnimE());
		Invoke("MoreGames",1.0f);
		if(_soundController!=null)
		{
			_soundController.PlayButtonTapSound();
		}
	}

	IEnumerator PopAnimE()
	{
		// The two one-second waits give a two-second pause before the first pulse.
		yield return new WaitForSeconds(1);
		yield return new WaitForSeconds(1);
		// Each loop pulses twice and then rests, so one cycle lasts about 0.13 × 3 + 2 = 2.39 s.
		while(isAnim){
			iTween.ScaleTo(playBtnGO.gameObject,iTween.Hash("scale",new Vector3(1.3f,1.3f,1.3f),"time",0.15f,"islocal",true,"easetype",iTween.EaseType.linear));
			yield return new WaitForSeconds(0.13f);
			iTween.ScaleTo(playBtnGO.gameObject,iTween.Hash("scale",new Vector3(1f,1f,1f),"time",0.15f,"islocal",true,"easetype",iTween.EaseType.linear));
			yield return new WaitForSeconds(0.13f);
			iTween.ScaleTo(playBtnGO.gameObject,iTween.Hash("scale",new Vector3(1.3f,1.3f,1.3f),"time",0.15f,"islocal",true,"easetype",iTween.EaseType.linear));
			yield return new WaitForSeconds(0.13f);
			iTween.ScaleTo(playBtnGO.gameObject,iTween.Hash("scale",new Vector3(1f,1f,1f),"time",0.15f,"islocal",true,"easetype",iTween.EaseType.linear));
			yield return new WaitForSeconds(2);
		}
	}

	IEnumerator ButtonClickAnimE()
	{
		// Callers set btnGO before starting this coroutine, and both tweens act on whatever btnGO
		// holds at that moment.
		iTween.ScaleTo(btnGO.gameObject,iTween.Hash("scale",new Vector3(1.3f,1.3f,1.3f),"time",0.15f,"islocal",true));
		yield return new WaitForSeconds(0.14f);
		iTween.ScaleTo(btnGO.gameObject,iTween.Hash("scale",new Vector3(1f,1f,1f),"time",0.15f,"islocal",true));
	}

	IEnumerator PlayE()
	{
		yield return new WaitForSeconds(1);
		particle.SetActive(false);
		// Without a fader, the scene loads right after the one-second pause. With one, it waits
		// 1.5 s more while the fade plays.
		if(_fade != null)
		{
			_fade.FadeIn();
			yield return new WaitForSeconds(1.5f);
		}
		Application.LoadLevel("SMS_SelectionScreen");
		FlurryAnalyticsCheck.EndSessionFlurry();
	}
	void MoreGames()
	{
		Application.OpenURL("https://play.google.com/store/apps/developer?id=Example+Studio");
	}
	void RateUs()
	{
		Application.OpenURL(MyConstants.RATE_URL);
	}

	void callAds(){
		// Polls once a second, starting after 0.1 s, until an interstitial has been shown.
		InvokeRepeating("callChartAds",.1f,1f);
	}
	
	
	void callChartAds(){
		
		// If an ad is cached, it is shown and polling stops. Otherwise a cache request goes out
		// and the next tick checks again.
		if(ChartboostSDK.Chartboost.hasInterstitial(ChartboostSDK.CBLocation.Default)){
			ChartboostSDK.Chartboost.showInterstitial(ChartboostSDK.CBLocation.Default);
			print ("Chart");
			CancelInvoke("callChartAds");
		}
		else{
			ChartboostSDK.Chartboost.cacheInterstitial(ChartboostSDK.CBLocation.Default);
		}
		
	}
	
	public void PrivacyPolicy(){
		
		Application.OpenURL("http://examplestudio.example/privacy.html");
		
	}

}
