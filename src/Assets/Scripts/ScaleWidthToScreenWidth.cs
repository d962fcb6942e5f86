/*
 * Scales the sprite uniformly so its width fills the orthographic main camera's view width, at
 * Start and on each R press.
 */
using UnityEngine;

public class ScaleWidthToScreenWidth : MonoBehaviour
{
	private SpriteRenderer sr;

	#region
	// Use this for initialization
	void Start ()
	{
		Resize ();
	}
	
	// Update is called once per frame
	void Update ()
	{
		if (Input.GetKeyDown (KeyCode.R)) {
			Resize ();		
		}
	}

	void Resize ()
	{

		sr = GetComponent<SpriteRenderer> ();
		if (sr == null) {
			return;
		}
		this.transform.localScale = new Vector3 (1.0f, 1.0f, 1.0f);
		
		float width = sr.sprite.bounds.size.x;
		
		float worldScreenHeight = Camera.main.orthographicSize * 2;
		// Example: orthographicSize 5 on a 1920x1080 screen gives a height of 10 and a width of
		// about 17.78, so a sprite 2 units wide gets scale 8.89.
		float worldScreenWidth = worldScreenHeight / Screen.height * Screen.width;
		
		Vector3 xWidth = transform.localScale;
		xWidth.x = worldScreenWidth / width;
		transform.localScale = new Vector3 (xWidth.x, xWidth.x, 0);
	}
	#endregion

}
