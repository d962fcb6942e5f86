/*
 * Holds one AudioSource per game sound and persists across scene loads, so other scripts reach
 * every sound through one object. Two saved flags, read through MyUtils, gate playback: KEY_SOUND
 * for the two music tracks and SFX_KEY_SOUND for every effect. A Play method does nothing while
 * its flag is false, while Stop methods act regardless of the flags. The background and main-menu
 * tracks exclude each other, since starting one stops the other. The Enable and Disable methods
 * write the flags, and Update maps the A, S and D keys to a tap sound, effects off and effects on.
 */
using UnityEngine;
using CGTfinalUTILS;

public class SoundController : MonoBehaviour
{
    public AudioSource _bgMusic;
    public AudioSource _mainmenuMusic;
    public AudioSource _BtnButtonTap;
    public AudioSource _characterSelection;
    public AudioSource _doneEffect;
    public AudioSource _cottonBudRubbingSound;
    public AudioSource _steam;
    public AudioSource _settingsButtonClicked;
    public AudioSource _spray;
    public AudioSource _goodJob;
    public AudioSource _finalDoneButton;
    public AudioSource _weldoneButtonTap;
    public AudioSource _toolbeginSound;
    public AudioSource _toolEndSound;
    public AudioSource _shower;
    public AudioSource _toolAttachedSound;
    public AudioSource _sideBarSound;
    public AudioSource _shampooSoapSound;
    public AudioSource _soapRubbingSound;
    public AudioSource _toolDetachSound;
    public AudioSource _sideBarItemSelectSound;
    public AudioSource _switchScreenSound;
    public AudioSource _cameraCaptureSound;

    void Awake()
    {
        // Keeping this object across scene loads lets scripts in later scenes find it with
        // FindObjectOfType.
        DontDestroyOnLoad(this.gameObject);
    }

    // Update is called once per frame
    void Update()
    {
        // for testing purpose
        if (Input.GetKeyDown(KeyCode.A))
        {
            PlayButtonTapSound();          
        }

        if (Input.GetKeyDown(KeyCode.S))
        {
            DisableSFXsound();
        }


        if (Input.GetKeyDown(KeyCode.D))
        {
            EnableSFXsound();
        }
    }

    /// <summary>
    /// This writes only the flag, so an effect already playing is not stopped; the flag is checked
    /// on each later Play call.
    /// </summary>
    public void DisableSFXsound()
    {
        MyUtils.SetBool(MyConstants.SFX_KEY_SOUND, false);
    }

    public void EnableSFXsound()
    {
        MyUtils.SetBool(MyConstants.SFX_KEY_SOUND, true);
    }

    public void PlayBgMusic()
    {
        // Stopping the main-menu track first ensures only one music track plays.
        if (MyUtils.GetBool(MyConstants.KEY_SOUND) == true)
        {
            StopMainmenuMusic();
            _bgMusic.Play();
        }
    }

    public void StopBgMusic()
    {
        _bgMusic.Stop();
    }

    public void PlayMainmenuMusic()
    {
        if (MyUtils.GetBool(MyConstants.KEY_SOUND) == true)
        {
            StopBgMusic();
            _mainmenuMusic.Play();
        }
    }

    public void StopMainmenuMusic()
    {
        _mainmenuMusic.Stop();
    }




    /// <summary>
    /// This stops only the background track; the main-menu track keeps playing if it was on.
    /// </summary>
    public void DisableBgMusic()
    {
        _bgMusic.Stop();
        MyUtils.SetBool(MyConstants.KEY_SOUND, false);
    }

    /// <summary>
    /// The flag is set before PlayBgMusic because that method checks it; in the reverse order,
    /// enabling from off would play nothing.
    /// </summary>
    public void EnableBgMusic()
    {
        MyUtils.SetBool(MyConstants.KEY_SOUND, true);

        PlayBgMusic();
    }

    public void PlayButtonTapSound()
    {
        // Every effect method below follows this pattern: the saved flag is read on each call, so
        // a change takes effect at the next call.
        if (MyUtils.GetBool(MyConstants.SFX_KEY_SOUND) == true)
        {
            _BtnButtonTap.Play();
        }
    }

    public void PlayCharacterSelectionSound()
    {
        if (MyUtils.GetBool(MyConstants.SFX_KEY_SOUND) == true)
        {
            _characterSelection.Play();
        }
    }

    public  void PlayDoneEffectSound()
    {
        if (MyUtils.GetBool(MyConstants.SFX_KEY_SOUND) == true)
        {
            _doneEffect.Play();
        }
     
    }

    public void PlayCottonBudrubbingSound()
    {
        if (MyUtils.GetBool(MyConstants.SFX_KEY_SOUND) == true)
        {
            _cottonBudRubbingSound.Play();
        }
  
    }

    public void PlaySteamSound()
    {
        if (MyUtils.GetBool(MyConstants.SFX_KEY_SOUND) == true)
        {
            _steam.Play();
        }
     
    }

    /// <summary>
    /// There is no flag check here, so a steam sound started earlier can still be stopped after
    /// effects are turned off.
    /// </summary>
    public void StopSteamSound()
    {
        _steam.Stop();
    }

    public void PlaySettingButtonClickedSound()
    {
        if (MyUtils.GetBool(MyConstants.SFX_KEY_SOUND) == true)
        {
            _settingsButtonClicked.Play();
        }
     
    }

    public void PlaySpraySound()
    {
        if (MyUtils.GetBool(MyConstants.SFX_KEY_SOUND) == true)
        {
            _spray.Play();
        }
     
    }

    public void PlayGoodJobSound()
    {
        if (MyUtils.GetBool(MyConstants.SFX_KEY_SOUND) == true)
        {
            _goodJob.Play();
        }
     
    }

    public void PlayFinalDoneButtonSound()
    {
        if (MyUtils.GetBool(MyConstants.SFX_KEY_SOUND) == true)
        {
            _finalDoneButton.Play();
        }
    }

    public void PlayWeldoneButtonTapSound()
    {
        if (MyUtils.GetBool(MyConstants.SFX_KEY_SOUND) == true)
        {
            _weldoneButtonTap.Play();
        }
    }

    public void PlayToolBeginSound()
    {
        if (MyUtils.GetBool(MyConstants.SFX_KEY_SOUND) == true)
        {
            _toolbeginSound.Play();
        }
    }

    public void PlayToolEndSound()
    {
        if (MyUtils.GetBool(MyConstants.SFX_KEY_SOUND) == true)
        {
            _toolEndSound.Play();
        }
    }

    public void PlayToolAttachSound()
    {
        if (MyUtils.GetBool(MyConstants.SFX_KEY_SOUND) == true)
        {
            _toolAttachedSound.Play();
        }
    }

    public void PlayShowerSound()
    {
        if (MyUtils.GetBool(MyConstants.SFX_KEY_SOUND) == true)
        {
            _shower.Play();
        }
    }

    public void StopShowerSound()
    {
        // Like StopSteamSound, this stop ignores the effects flag.
        _shower.Stop();
    }

    public void PlaySidebarSound()
    {
        if (MyUtils.GetBool(MyConstants.SFX_KEY_SOUND) == true)
        {
            _sideBarSound.Play();
        }
    }

    public void PlayShampoSoapSound()
    {
        if (MyUtils.GetBool(MyConstants.SFX_KEY_SOUND) == true)
        {
            _shampooSoapSound.Play();
        }
    }

    public void PlaySoapRubbingSound()
    {
        if (MyUtils.GetBool(MyConstants.SFX_KEY_SOUND) == true)
        {
            _soapRubbingSound.Play();
        }
    }

    public void PlayToolDetachSound()
    {
        if (MyUtils.GetBool(MyConstants.SFX_KEY_SOUND) == true)
        {
            _toolDetachSound.Play();
        }
    }

    public void PlaySidebarSelectItemSound()
    {
        if (MyUtils.GetBool(MyConstants.SFX_KEY_SOUND) == true)
        {
            _sideBarItemSelectSound.Play();
        }
    }

    public void PlaySwitchScreenSound()
    {
        if (MyUtils.GetBool(MyConstants.SFX_KEY_SOUND) == true)
        {
            _switchScreenSound.Play();
        }
    }

    public void PlayCameraCaptureSound()
    {
        if (MyUtils.GetBool(MyConstants.SFX_KEY_SOUND) == true)
        {
            _cameraCaptureSound.Play();
        }
    }


}
