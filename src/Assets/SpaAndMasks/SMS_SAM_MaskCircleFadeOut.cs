/*
 * Fades and removes a painted circle the first time a shower named MaskShowerTool touches it.
 * Forty steps of 0.025 take alpha from 1 to about 0, and each step waits at least one frame before
 * the object is destroyed.
 */
using UnityEngine;
using System.Collections;

public class SMS_SAM_MaskCircleFadeOut : MonoBehaviour {
	bool isTouched;
	float opacity=1.0f;
	SpriteRenderer  srOfMaskCircle;
	SoundController _soundController;
	// Use this for initialization
	void Start () {
				_soundController = FindObjectOfType<SoundController>();
		srOfMaskCircle=GetComponent<SpriteRenderer>();
	}
	
	// Update is called once per frame
	void Update () {
	}
	void OnTriggerEnter2D(Collider2D other)
	{
		if (other.gameObject.name == "MaskShowerTool")
		{
			if (!isTouched)
			{
				isTouched = true;
				StartCoroutine(FadeOut());
				}
		}
	}
	IEnumerator FadeOut()
	{
		for(int i=0;i<40;i++)
		{
			opacity-=0.025f;
			yield return new WaitForSeconds(0.001f);
			srOfMaskCircle.color=new Color(1,1,1,opacity);
		}
		Destroy(gameObject);
	}
}
