/*
 * Represents one shampoo spot. ShampooBubbles, sent by the shampoo tool, reveals the bubble
 * sprite. After that, while the object named "ShowerTool" overlaps, RemoveBubblesE lowers the
 * sprite's alpha by 0.05 every 0.05 s. When the alpha falls below 0.3, the sprite is destroyed and
 * the shower is sent BubbleRemoved.
 */
using UnityEngine;
using System.Collections;

public class SMS_SAM_ShampooBubbles : MonoBehaviour {
	public GameObject shampooBubbles;
	public GameObject hintShampooBubble;
	public float fadeOfBubbles = 1f;
	private bool isCollided;
	private SpriteRenderer srOfShampooBubbles;
	public GameObject shower;
	private bool canFade;
	private bool isFaded;
	/// <summary>
	/// Kept so that OnTriggerExit2D can stop the exact routine started on entry.
	/// </summary>
	private IEnumerator removeBubblesRoutine;
	private SoundController _soundController;

	void Start () {
		_soundController = FindObjectOfType<SoundController>();
		srOfShampooBubbles = shampooBubbles.GetComponent<SpriteRenderer>();
	}

	void Update () {
	}

	void ShampooBubbles(){
		// Guards against a repeat message; only the first one reveals the bubbles.
		if (!isCollided) {
			isCollided = true;
			hintShampooBubble.SetActive(false);
			shampooBubbles.SetActive(true);
		}
	}

	void ShampooWash(){
		if (fadeOfBubbles > 0 && !isFaded) {
			// Starting from 1, it takes about 14 to 15 steps, so roughly 0.7 to 0.75 s of contact,
			// to drop below 0.3.
			fadeOfBubbles -= 0.05f;
			srOfShampooBubbles.color = new Color(1, 1, 1, fadeOfBubbles);
			if (fadeOfBubbles < 0.3f) {
				// isFaded stops later calls from touching the destroyed sprite or reporting a
				// second time.
				isFaded = true;
				shower.SendMessage("BubbleRemoved");
				Destroy(shampooBubbles.gameObject);
			}
		}
	}

	void OnTriggerEnter2D(Collider2D other){
		// isCollided requires the bubbles to have been revealed first, so the shower does nothing
		// on bare spots.
		if (other.gameObject.name == "ShowerTool" && isCollided) {
			canFade = true;
			StartCoroutine(removeBubblesRoutine = RemoveBubblesE());
		}
	}
	void OnTriggerExit2D(Collider2D other){
		if (other.gameObject.name == "ShowerTool" && isCollided) {
			canFade = false;
			StopCoroutine(removeBubblesRoutine);
		}
	}

	IEnumerator RemoveBubblesE(){
		while (canFade) {
			ShampooWash();
			yield return new WaitForSeconds(0.05f);
		}
	}
}
