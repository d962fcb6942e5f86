/*
 * Pins this object to one of nine points of the main camera's view. It converts a viewport
 * coordinate to a world position in Start, and again whenever R is pressed. The enum field alone
 * decides which point is used.
 */
using UnityEngine;

public class MySetAnchor: MonoBehaviour
{
	public enum MyAnchorPoint
	{
			LeftBottom,
			RightBottom,
			TopLeft,
			TopRight,
			CenterBottom,
			CenterTop,
			CenterLeft,
			CenterRight,
			Center
	}

	/// <summary>
	/// Set in the Inspector. Since Start runs once, a change at run time takes effect only at the
	/// next R press.
	/// </summary>
	public MyAnchorPoint _MyAnchorPoint;

	#region All method

	void Start ()
	{
		SetAnchorMethod ();
	}
	
	void Update ()
	{
		if (Input.GetKeyDown (KeyCode.R)) {
			SetAnchorMethod ();		
		}
	}

	void SetAnchorMethod ()
	{
	
		// set left bottom position
		if (_MyAnchorPoint == MyAnchorPoint.LeftBottom) {
			// Viewport x and y run from 0 at the bottom-left to 1 at the top-right. z 10 places
			// the object 10 world units in front of the camera.
			this.transform.position = Camera.main.ViewportToWorldPoint (new Vector3 (0, 0, 10));
		// set right bottom position
		} else if (_MyAnchorPoint == MyAnchorPoint.RightBottom) {
			this.transform.position = Camera.main.ViewportToWorldPoint (new Vector3 (1, 0, 10));
		// set top left position
		} else if (_MyAnchorPoint == MyAnchorPoint.TopLeft) {
			this.transform.position = Camera.main.ViewportToWorldPoint (new Vector3 (0, 1, 10));
		// set top right position
		} else if (_MyAnchorPoint == MyAnchorPoint.TopRight) {
			this.transform.position = Camera.main.ViewportToWorldPoint (new Vector3 (1, 1, 10));
		// set center bottom position
		} else if (_MyAnchorPoint == MyAnchorPoint.CenterBottom) {
			this.transform.position = Camera.main.ViewportToWorldPoint (new Vector3 (0.5f, 0, 10));
		// set center top position
		} else if (_MyAnchorPoint == MyAnchorPoint.CenterTop) {
			this.transform.position = Camera.main.ViewportToWorldPoint (new Vector3 (0.5f, 1, 10));
		// set center left position
		} else if (_MyAnchorPoint == MyAnchorPoint.CenterLeft) {
			this.transform.position = Camera.main.ViewportToWorldPoint (new Vector3 (0, 0.5f, 10));
		// set center right position
		} else if (_MyAnchorPoint == MyAnchorPoint.CenterRight) {
			this.transform.position = Camera.main.ViewportToWorldPoint (new Vector3 (1, 0.5f, 10));
		// set center position
		} else if (_MyAnchorPoint == MyAnchorPoint.Center) {
			this.transform.position = Camera.main.ViewportToWorldPoint (new Vector3 (0.5f, 0.5f, 10));
		}
	}
	#endregion

}
