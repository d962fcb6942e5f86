using UnityEngine;
using System.Collections;
using UnityEngine.UI;

/// <summary>
/// Crossfades between sprite sets in hairsGO. When a fade ends, the set at currentHair stays active
/// and the previous one is switched off.
/// </summary>
public class SMS_Makeup_HairsManager : MonoBehaviour
{

    public GameObject[] hairsGO;
    public int currentHair;
    public int replaceWith;
    private float currentHairFade = 1f;
    private SpriteRenderer srOfCurrentHair;
    private SpriteRenderer srOfReplaceWith;
    private float replaceWithFade;
    bool isAnimRunning;
    public GameObject finishParticle;

    SoundController _soundController;

    // Use this for initialization
    void Start()
    {
        _soundController = FindObjectOfType<SoundController>();
    }

    // Update is called once per frame
    void Update()
    {

    }

	//used to replace a particular set with another set
	public void ChangeHairsMethod(int replaceWithHair)
    {
        //if number has not changed or the animation is still playing, the method will not run the IEnumerator
        if (currentHair != replaceWithHair && isAnimRunning != true)
        {
            replaceWith = replaceWithHair;
            hairsGO[replaceWith].SetActive(true);
            srOfCurrentHair = hairsGO[currentHair].GetComponent<SpriteRenderer>();
            srOfReplaceWith = hairsGO[replaceWith].GetComponent<SpriteRenderer>();
            StartCoroutine(ChangeHairsE());
        }
    }

    //used to set an image to be faded opaque else transparent to create an illusion of replacing
    IEnumerator ChangeHairsE()
    {
        if (isAnimRunning != true)
        {
            isAnimRunning = true;
            //to play particle fx before it gets replaced only
            finishParticle.SetActive(false);
            finishParticle.SetActive(true);

            // 100 steps of 0.01 move alpha from 1 to 0 and from 0 to 1. A 0.001 s wait is shorter
            // than a frame, so this takes about 100 frames, roughly 1.7 s at 60 fps.
            for (int i = 0; i < 100; i++)
            {
                currentHairFade -= 0.01f;
                replaceWithFade += 0.01f;
                srOfCurrentHair.color = new Color(1, 1, 1, currentHairFade);
                srOfReplaceWith.color = new Color(1, 1, 1, replaceWithFade);
                yield return new WaitForSeconds(0.001f);
            }
            //to definitely make the images render correctly
            srOfCurrentHair.color = new Color(1, 1, 1, 0);
            srOfReplaceWith.color = new Color(1, 1, 1, 1);

            // Reset so the next fade starts from fully opaque and fully clear again.
            currentHairFade = 1;
            replaceWithFade = 0;
            //set the current to not show
            hairsGO[currentHair].SetActive(false);
            currentHair = replaceWith;
            replaceWith = 0;
        }
        isAnimRunning = false;
    }
}
