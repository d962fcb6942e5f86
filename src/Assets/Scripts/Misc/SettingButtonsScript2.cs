/*
 * Drives a settings menu. The settings button toggles the home, music and rate buttons between a
 * fanned-out and a stacked layout using 0.2-second TweenPosition animations. The other buttons
 * play the tap sound, load a scene, flip the saved KEY_SOUND flag or open the rating URL. Start
 * reads that flag to pick the music button's sprite, and MusicBtnClick flips it while stopping or
 * starting music through the shared SoundController. The settings button stays non-interactable
 * from a click until settigAnimFinish, which the rate tween calls when it ends.
 */
using UnityEngine;
using CGTfinalUTILS;
using UnityEngine.UI;

public class SettingButtonsScript2 : MonoBehaviour
{
    SoundController _soundController;

    public GameObject settingBtn;
    public GameObject homeBtn;
    public GameObject musicBtn;
    public GameObject rateBtn;

    Image imgMusicBtn;

    Sprite musicOnSprite;
    Sprite musicOffSprite;

    public string musicOnLocation;
    public string musicOffLocation;

    /// <summary>
    /// True while the buttons are stacked, so the next click fans them out. Each click flips it.
    /// </summary>
    bool settingClick = true;
    // Use this for initialization
    void Start()
    {
        _soundController = FindObjectOfType<SoundController>();


        musicOnSprite = Resources.Load<Sprite>(musicOnLocation);
        musicOffSprite = Resources.Load<Sprite>(musicOffLocation);
        Debug.Log(musicOnSprite);

        imgMusicBtn = musicBtn.GetComponent<Image>();

        // Off is the default sprite, so the music button has a sprite even before the saved flag
        // is read below.
        imgMusicBtn.sprite = musicOffSprite;


        if (MyUtils.GetBool(MyConstants.KEY_SOUND) == true)
        {
            imgMusicBtn.sprite = musicOnSprite;
        }
        else if (MyUtils.GetBool(MyConstants.KEY_SOUND) == false)
        {
            imgMusicBtn.sprite = musicOffSprite;
        }

    }

    // Update is called once per frame
    void Update()
    {

    }

    public void settingBtnClick()
    {
        // Blocking the button until settigAnimFinish keeps a second click from adding more tweens
        // while these run.
        settingBtn.GetComponent<Button>().interactable = false;

        if(settingClick)
        {
            settingClick = false;
            homeBtn.AddComponent<TweenPosition>();
            homeBtn.GetComponent<TweenPosition>().from = homeBtn.transform.localPosition;
            // Open targets are offsets from the current position: home moves 125 down, music 90
            // right and 92 down, and rate 123 right. For example, home at (-6, 0) ends at (-6,
            // -125).
            homeBtn.GetComponent<TweenPosition>().to = new Vector2(homeBtn.transform.localPosition.x, homeBtn.transform.localPosition.y - 125);
            homeBtn.GetComponent<TweenPosition>().duration = 0.2f;
            homeBtn.GetComponent<TweenPosition>().enabled = true;


            musicBtn.AddComponent<TweenPosition>();
            musicBtn.GetComponent<TweenPosition>().from = musicBtn.transform.localPosition;
            musicBtn.GetComponent<TweenPosition>().to = new Vector2(musicBtn.transform.localPosition.x + 90, musicBtn.transform.localPosition.y - 92);
            musicBtn.GetComponent<TweenPosition>().duration = 0.2f;
            musicBtn.GetComponent<TweenPosition>().enabled = true;


            rateBtn.AddComponent<TweenPosition>();
            rateBtn.GetComponent<TweenPosition>().from = rateBtn.transform.localPosition;
            rateBtn.GetComponent<TweenPosition>().to = new Vector2(rateBtn.transform.localPosition.x + 123, rateBtn.transform.localPosition.y);
            rateBtn.GetComponent<TweenPosition>().duration = 0.2f;
            rateBtn.GetComponent<TweenPosition>().enabled = true;
            // Only the rate tween reports finishing. All three share the 0.2-second duration, so
            // its end stands for the whole animation.
            rateBtn.GetComponent<TweenPosition>().AddOnFinished(settigAnimFinish);

        }

        else
        {
            settingClick = true;
            homeBtn.AddComponent<TweenPosition>();
            homeBtn.GetComponent<TweenPosition>().from = homeBtn.transform.localPosition;
            // Closing sends music and rate onto the settings button's position, and home to a
            // fixed x of -6 at the settings button's height.
            homeBtn.GetComponent<TweenPosition>().to = new Vector2(-6, settingBtn.transform.localPosition.y);
            homeBtn.GetComponent<TweenPosition>().duration = 0.2f;
            homeBtn.GetComponent<TweenPosition>().enabled = true;


            musicBtn.AddComponent<TweenPosition>();
            musicBtn.GetComponent<TweenPosition>().from = musicBtn.transform.localPosition;
            musicBtn.GetComponent<TweenPosition>().to = settingBtn.transform.localPosition;
            musicBtn.GetComponent<TweenPosition>().duration = 0.2f;
            musicBtn.GetComponent<TweenPosition>().enabled = true;


            rateBtn.AddComponent<TweenPosition>();
            rateBtn.GetComponent<TweenPosition>().from = rateBtn.transform.localPosition;
            rateBtn.GetComponent<TweenPosition>().to = settingBtn.transform.localPosition;
            rateBtn.GetComponent<TweenPosition>().duration = 0.2f;
            rateBtn.GetComponent<TweenPosition>().enabled = true;
            rateBtn.GetComponent<TweenPosition>().AddOnFinished(settigAnimFinish);
        }

    }

    public void settigAnimFinish()
    {
        settingBtn.GetComponent<Button>().interactable = true;
        // Removing the finished tweens means the next click's AddComponent and GetComponent pairs
        // find and configure a fresh component.
        Destroy(homeBtn.GetComponent<TweenPosition>());
        Destroy(musicBtn.GetComponent<TweenPosition>());
        Destroy(rateBtn.GetComponent<TweenPosition>());

        if (_soundController != null)
        {
            _soundController.PlayButtonTapSound();
        }
    }

    public void HomeButtonClick(string scene)
    {
        if (_soundController != null)
        {
            _soundController.PlayButtonTapSound();
        }


        // The scene name comes from the argument the button event passes in.
        Application.LoadLevel(scene);

    }

    /// <summary>
    /// Turning sound off stops both music tracks, but turning it on starts only the background
    /// track.
    /// </summary>
    public void MusicBtnClick()
    {
        if (MyUtils.GetBool(MyConstants.KEY_SOUND) == true)
        {
            imgMusicBtn.sprite = musicOffSprite;

            if (_soundController != null)
            {
                _soundController.StopBgMusic();
                _soundController.StopMainmenuMusic();
            }


            MyUtils.SetBool(MyConstants.KEY_SOUND, false);

        }

        else if (MyUtils.GetBool(MyConstants.KEY_SOUND) == false)
        {
            imgMusicBtn.sprite = musicOnSprite;

            // The flag must be true before PlayBgMusic runs, because that method checks KEY_SOUND
            // and would play nothing otherwise.
            MyUtils.SetBool(MyConstants.KEY_SOUND, true);

            if (_soundController != null)
            {
                _soundController.PlayBgMusic();
            }

        }

    }

    public void RateButtonClick()
    {
        if (_soundController != null)
        {
            _soundController.PlayButtonTapSound();
        }

        // Opens MyConstants.RATE_URL through the platform's URL handler.
        Application.OpenURL(MyConstants.RATE_URL);
    }
}
