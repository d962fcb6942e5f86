/*
 * Animates an eye blink by swapping three sprites on this object's SpriteRenderer. The sprites are
 * loaded in Start from Resources paths set in the inspector. An endless coroutine, also started
 * there, runs bursts of blinks with random pauses between them.
 */
using UnityEngine;
using System.Collections;
using CGTfinalUTILS;

public class SpriteRendererEyeBlink : MonoBehaviour {

    SpriteRenderer srOfThis;

    public string eyeFullOpenLocation;
    public string eyeHalfOpenLocation;
    public string eyeFullClosLocation;

    Sprite spriteEyeFullOpen;
    Sprite spriteEyeHalfClose;
    Sprite spriteEyeFullClosed;

    int ran;
    int animExecution;

	// Use this for initialization
	void Start () {

        srOfThis = GetComponent<SpriteRenderer>();

        spriteEyeFullOpen = Resources.Load<Sprite>(eyeFullOpenLocation);
        spriteEyeHalfClose = Resources.Load<Sprite>(eyeHalfOpenLocation);
        spriteEyeFullClosed = Resources.Load<Sprite>(eyeFullClosLocation);

        StartCoroutine(EyeBlinkE());
    }
	
	// Update is called once per frame
	void Update () {
	
	}

    IEnumerator EyeBlinkE()
    {
        // The first blink comes two seconds after Start.
        yield return new WaitForSeconds(2f);

        while(true)
        {
            // Integer Random.Range excludes its upper bound, so ran is 1 to 3 seconds of pause and
            // animExecution is 1 or 2 blinks per burst.
            ran = Random.Range(1, 4);
            animExecution = Random.Range(1, 3);

            // One pass takes 0.1 + 0.05 + 0.1 + 0.05 + 0.1 = 0.4 seconds, so a double blink lasts
            // 0.8 seconds before the pause.
            for ( int i  = 0; i < animExecution; i ++)
            {
                srOfThis.sprite = spriteEyeFullOpen;
                yield return new WaitForSeconds(0.1f);

                srOfThis.sprite = spriteEyeHalfClose;
                yield return new WaitForSeconds(0.05f);

                srOfThis.sprite = spriteEyeFullClosed;
                yield return new WaitForSeconds(0.1f);

                srOfThis.sprite = spriteEyeHalfClose;
                yield return new WaitForSeconds(0.05f);

                srOfThis.sprite = spriteEyeFullOpen;
                yield return new WaitForSeconds(0.1f);

              
            }

            srOfThis.sprite = spriteEyeFullOpen;
            yield return new WaitForSeconds(ran);
        }
    }
}
