/*
 * Drives a settings button that fans the home and music buttons out below it and folds them back.
 * It also toggles music under KEY_SOUND and loads a scene from the home button. Each open or close
 * adds fresh TweenPosition components and disables the settings button. When the music tween
 * finishes, the button is re-enabled and the tweens are removed, so clicks cannot overlap an
 * animation.
 */
using UnityEngine;
using UnityEngine.UI;

public class SettingButtonsScript : MonoBehaviour {

	private SoundController _soundController;

	public GameObject settingBtn;
	public GameObject homeBtn;
	public GameObject musicBtn;

	private Image imgMusicBtn;

	private Sprite musicOnSprite;
	private Sprite musicOffSprite;

	public string musicOnLocation;
	public string musicOffLocation;

	/// <summary>
	/// True while the buttons are folded; each click flips it.
	/// </summary>
	bool settingClick=true;

	void Start()
	{
		_soundController=FindObjectOfType<SoundController>();

		musicOnSprite=Resources.Load<Sprite>(musicOnLocation);
		musicOffSprite=Resources.Load<Sprite>(musicOffLocation);
		Debug.Log(musicOnSprite);

		imgMusicBtn=musicBtn.GetComponent<Image>();
		
		if(MyUtils.GetBool(MyConstants.KEY_SOUND))
		{
			imgMusicBtn.sprite=musicOnSprite;
		}
		else if(!MyUtils.GetBool(MyConstants.KEY_SOUND))
		{
			imgMusicBtn.sprite=musicOffSprite; 
		}
	}

	void Update()
	{

	}

	public void settingBtnClick()
	{
		// Stays blocked until settigAnimFinish runs, so a second click cannot add another tween
		// while one is still moving.
		settingBtn.GetComponent<Button>().interactable=false;

		if(settingClick)
		{
			settingClick=false;
			homeBtn.AddComponent<TweenPosition>();
			homeBtn.GetComponent<TweenPosition>().from=homeBtn.transform.localPosition;
			// Home moves 107 units down and music 212 units down, measured from wherever each
			// button currently sits.
			homeBtn.GetComponent<TweenPosition>().to=new Vector2(homeBtn.transform.localPosition.x,homeBtn.transform.localPosition.y-107);
			homeBtn.GetComponent<TweenPosition>().duration=0.2f;
			homeBtn.GetComponent<TweenPosition>().enabled=true;
			
			
			
			
			musicBtn.AddComponent<TweenPosition>();
			musicBtn.GetComponent<TweenPosition>().from=musicBtn.transform.localPosition;
			musicBtn.GetComponent<TweenPosition>().to=new Vector2(musicBtn.transform.localPosition.x,musicBtn.transform.localPosition.y-212);
			musicBtn.GetComponent<TweenPosition>().duration=0.2f;
			musicBtn.GetComponent<TweenPosition>().delay=0.2f;
			musicBtn.GetComponent<TweenPosition>().enabled=true;
			
			
			
			// The callback is attached to the music tween because it ends last: a 0.2 s delay plus
			// 0.2 s of movement, against 0.2 s in total for home.
			musicBtn.GetComponent<TweenPosition>().AddOnFinished(new EventDelegate.Callback(settigAnimFinish));
			
		}
		else
		{
			settingClick=true;
			homeBtn.AddComponent<TweenPosition>();
			homeBtn.GetComponent<TweenPosition>().from=homeBtn.transform.localPosition;
			homeBtn.GetComponent<TweenPosition>().to=settingBtn.transform.localPosition;
			homeBtn.GetComponent<TweenPosition>().duration=0.2f;
			homeBtn.GetComponent<TweenPosition>().delay=0.2f;
			homeBtn.GetComponent<TweenPosition>().enabled=true;
			
			
			
			
			musicBtn.AddComponent<TweenPosition>();
			musicBtn.GetComponent<TweenPosition>().from=musicBtn.transform.localPosition;
			musicBtn.GetComponent<TweenPosition>().to=settingBtn.transform.localPosition;
			musicBtn.GetComponent<TweenPosition>().duration=0.2f;
			// On close, home starts after 0.2 s and music after 0.4 s, so music still finishes
			// last, at 0.6 s.
			musicBtn.GetComponent<TweenPosition>().delay=0.4f;
			musicBtn.GetComponent<TweenPosition>().enabled=true;
			
			
			
			musicBtn.GetComponent<TweenPosition>().AddOnFinished(new EventDelegate.Callback(settigAnimFinish));
		}
	}

	public void settigAnimFinish()
	{
		settingBtn.GetComponent<Button>().interactable=true;
		// Removing both tweens means the next click's GetComponent finds the tween it has just
		// added rather than an older, finished one.
		Destroy(homeBtn.GetComponent<TweenPosition>());
		Destroy(musicBtn.GetComponent<TweenPosition>());
	}

	public void HomeButtonClick(string scene)
	{
		_soundController.PlayButtonTapSound();
		Application.LoadLevel(scene);
	}

	public void MusicBtnClick()
	{
		if (MyUtils.GetBool(MyConstants.KEY_SOUND)) {
			imgMusicBtn.sprite=musicOffSprite;
			MyUtils.SetBool(MyConstants.KEY_SOUND,false);
		}
		else if(!MyUtils.GetBool(MyConstants.KEY_SOUND))
		{
			imgMusicBtn.sprite=musicOnSprite;
			MyUtils.SetBool(MyConstants.KEY_SOUND,true);
		}
	}
}
