using UnityEngine;
using System.Collections;
using CGTfinalUTILS;

public class SpriteRendererOnOff : MonoBehaviour
{

    SpriteRenderer sr;
    int ran;

    // This bool is used to ensure that onEnable also doesnt execute during first enable.
    bool isFirstTime = true;

    /// <summary>
    /// The first enable happens before Start, which starts the loop itself; skipping it avoids a
    /// second coroutine. Disabling stops coroutines, so each later enable starts a new one.
    /// </summary>
    private void OnEnable()
    {
        if (isFirstTime == false)
        {
            StartCoroutine(EyeBlinkAnimE());
        }
    }

    // Use this for initialization
    void Start()
    {
        sr = GetComponent<SpriteRenderer>();
        StartCoroutine(EyeBlinkAnimE());
        isFirstTime = false;
    }

    // Update is called once per frame
    void Update()
    {

    }

    IEnumerator EyeBlinkAnimE()
    {
        while (true)
        {
            // Integer Random.Range excludes the max, so ran is 1 or 2.
            ran = Random.Range(1, 3);

            // Visible for 0.2 s, then hidden for 0.1 + ran s. For example, ran = 2 gives 0.2 s
            // shown and 2.1 s hidden.
            sr.enabled = true;
            yield return new WaitForSeconds(0.2f);

            sr.enabled = false;
            yield return new WaitForSeconds(0.1f);

            yield return new WaitForSeconds(ran);

        }
    }
}
