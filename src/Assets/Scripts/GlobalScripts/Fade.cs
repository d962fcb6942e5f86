using System.Collections;
using UnityEngine;

public class Fade : MonoBehaviour {

	// the full-screen overlay on this object goes from clear to opaque, before the scene changes
	public void FadeIn () {
		StartCoroutine(FadeInE());
	}

	IEnumerator FadeInE () {
		SpriteRenderer srOfOverlay = GetComponent<SpriteRenderer>();
		for (int i = 1; i <= 20; i++) {
			srOfOverlay.color = new Color(0, 0, 0, i * 0.05f);
			yield return new WaitForSeconds(0.05f);
		}
	}
}
