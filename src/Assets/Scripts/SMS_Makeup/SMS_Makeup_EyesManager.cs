using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class SMS_Makeup_EyesManager : MonoBehaviour
{

    public GameObject[] eyesGO;
    public int currentEye;
    public int replaceWith;
    private float currentEyeFade = 1f;
    private SpriteRenderer srOfCurrentEye;
    private SpriteRenderer srOfReplaceWith;
    private float replaceWithFade;
    bool isAnimRunning;
    public GameObject finishParticle;

    SoundController _soundController;

    void Start()
    {
        _soundController = FindObjectOfType<SoundController>();
        
        // Index 0 is taken as the eye shown at start.
        currentEye = 0;
    }

    // Update is called once per frame
    void Update()
    {

    }

	//used to replace a particular set with another set
	public void ChangeEyeMethod(int replaceWithEye)
    {
        //if number has not changed or the animation is still playing, the method will not run the IEnumerator
        if (currentEye != replaceWithEye && isAnimRunning != true)
        {
            replaceWith = replaceWithEye;
            eyesGO[replaceWith].SetActive(true);
            srOfCurrentEye = eyesGO[currentEye].GetComponent<SpriteRenderer>();
            srOfReplaceWith = eyesGO[replaceWith].GetComponent<SpriteRenderer>();
            StartCoroutine(ChangeEyesE());
        }
    }

	//used to set an image to be faded opaque else transparent to create an illusion of replacing
    IEnumerator ChangeEyesE()
    {
        if (isAnimRunning != true)
        {
            isAnimRunning = true;
            //to play particle fx before it gets replaced only
            finishParticle.SetActive(false);
            // Turning the particle object off and on again restarts its effect even if it is still
            // playing.
            finishParticle.SetActive(true);

            for (int i = 0; i < 100; i++)
            {
                currentEyeFade -= 0.01f;
                replaceWithFade += 0.01f;
                srOfCurrentEye.color = new Color(1, 1, 1, currentEyeFade);
                srOfReplaceWith.color = new Color(1, 1, 1, replaceWithFade);
                // A 0.001 s wait is shorter than a frame, so each step effectively waits one frame
                // and the crossfade lasts about 100 frames.
                yield return new WaitForSeconds(0.001f);
            }
            //to definitely make the images render correctly
            srOfCurrentEye.color = new Color(1, 1, 1, 0);
            srOfReplaceWith.color = new Color(1, 1, 1, 1);

            // Reset the fade values so the next swap starts from fully shown and fully hidden.
            currentEyeFade = 1;
            replaceWithFade = 0;
            //set the current to not show
            eyesGO[currentEye].SetActive(false);
            currentEye = replaceWith;
            replaceWith = 0;
        }
        isAnimRunning = false;
    }
}
