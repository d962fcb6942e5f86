/*
 * Tracks one soap-bubble sprite on the face through two cleaning stages. A ShampooBubbles message
 * shows the sprite. Sponge contact lowers its alpha in steps of 0.05; once alpha drops below 0.5,
 * the sprite reports BubblesFaded to the sponge and pulses its scale. Shower contact runs a
 * coroutine that keeps lowering alpha until it drops under 0.25, then reports BubbleRemoved to the
 * shower and destroys the sprite.
 */
using System.Collections;
using UnityEngine;

public class SMS_SAM_SoapBubbles : MonoBehaviour
{
    #region Fields

    public GameObject shampooBubbles;
    public GameObject hintShampooBubble;
    /// <summary>
    /// Alpha shared by both stages. It starts at 1 and only decreases.
    /// </summary>
    public float fadeOfBubbles = 1;
    bool isCollided;
    SpriteRenderer srOfShampooBubbles;

    public GameObject shower;
    public GameObject sponge;

    bool canFade;

    bool isFaded;
    bool isShowerCollided;
    IEnumerator showerRoutine;

    private SoundController _soundController;
    #endregion Fields

    private void Start()
    {
        _soundController = FindObjectOfType<SoundController>();
        srOfShampooBubbles = shampooBubbles.GetComponent<SpriteRenderer>();
    }



    void Update()
    {

    }

    void ShampooBubbles()
    {
        // isCollided makes the reveal happen once, however many times the message arrives.
        if(!isCollided)
        {
            isCollided = true;
            hintShampooBubble.SetActive(false);
            shampooBubbles.SetActive(true);
        }
    }

    void FadeSoapBubbles()
    {
        // Each sponge entry, not each frame of contact, removes 0.05. Starting from 1, it takes
        // around ten separate passes to go below 0.5, and later passes do nothing.
        if(fadeOfBubbles > 0.5f && !isFaded)
        {
            fadeOfBubbles -= 0.05f;
            srOfShampooBubbles.color = new Color(1, 1, 1, fadeOfBubbles);
            _soundController.PlaySoapRubbingSound();
            if (fadeOfBubbles < 0.5f)
            {
                isFaded = true;
                sponge.SendMessage("BubblesFaded");
                // Grows to 1.8 over moveBackSpeed seconds, then a delayed tween settles it to 1.5
                // in 0.1 s.
                iTween.ScaleTo(shampooBubbles.gameObject, iTween.Hash("scale", new Vector3(1.8f,1.8f,1.8f), "time",
           MyConstants.moveBackSpeed, "islocal", true, "easetype", iTween.EaseType.linear));
                iTween.ScaleTo(shampooBubbles.gameObject, iTween.Hash("scale", new Vector3(1.5f, 1.5f, 1.5f), "time", 0.1f, "delay",
           MyConstants.moveBackSpeed, "islocal", true, "easetype", iTween.EaseType.linear));
            }
        }
    }

    void OnTriggerEnter2D(Collider2D other)
    {
        // Tools are matched by GameObject name, so renaming a tool object stops this from reacting
        // to it.
        if(other.gameObject.name == "ShowerTool")
        {
            isShowerCollided = true;
            StartCoroutine(showerRoutine = ShowerE());
        }
        else if(other.gameObject.name == "SpongeTool")
        {
            FadeSoapBubbles();
            sponge.SendMessage("ParticleEnable");
        }
    }

    void OnTriggerExit2D(Collider2D other)
    {
        if (other.gameObject.name == "ShowerTool")
        {
            isShowerCollided = false;
            StopCoroutine(showerRoutine);
        }
        else if (other.gameObject.name == "SpongeTool")
        {
            sponge.SendMessage("ParticleDisable");
        }
    }

    IEnumerator ShowerE()
    {
        while(isShowerCollided && shampooBubbles != null)
        {
            // At 0.005 every 0.05 s, going from 0.5 to under 0.25 takes about 50 steps, or roughly
            // 2.5 s of continuous shower contact.
            if(fadeOfBubbles < 0.25f)
            {
                isShowerCollided = false;
                shower.SendMessage("BubbleRemoved");
                Destroy(shampooBubbles.gameObject);
            }
            else
            {
                fadeOfBubbles -= 0.005f;
                srOfShampooBubbles.color = new Color(1, 1, 1, fadeOfBubbles);
                yield return new WaitForSeconds(0.05f);
            }
        }
    }
}
