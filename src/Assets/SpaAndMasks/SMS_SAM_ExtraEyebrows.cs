/*
 * Marks an extra eyebrow as handled when it receives Collided. The collider turns off, the tag is
 * cleared so tag checks stop matching, and the hint is destroyed.
 */
using UnityEngine;

public class SMS_SAM_ExtraEyebrows : MonoBehaviour {

	public GameObject hint;
	BoxCollider2D _boxCollider2D;
	SoundController _soundController;
	void Start () {
		_soundController = FindObjectOfType<SoundController>();
		_boxCollider2D = GetComponent<BoxCollider2D>();
	}
	
	// Update is called once per frame
	void Update () {
		
	}


	void Collided () {
		_boxCollider2D.enabled = false;
		Debug.Log("COLLIDED:"+gameObject.name);
		gameObject.tag = "Untagged";
		Destroy(hint.gameObject);
	}
}
