/*
 * Slides the parent object into view as a rating popup after a random wait, unless the player has
 * already rated. Rate or Later slides it away again, and each dismissal restarts the wait, so the
 * popup keeps returning until Rate is chosen.
 */
using UnityEngine;
using System.Collections;

public class RatePopuUp : MonoBehaviour
{
	public GameObject parent;

	bool appear=true;

	public int minRange=50;
	public int maxRange=90;
	#region All Methods

	void Start ()
	{
		StartCoroutine (AppearPopupE ());
	}

	void Update ()
	{

	}

	public void Rate ()
	{
		Application.OpenURL (MyConstants.RATE_URL);
		MyUtils.SetBool (MyConstants.RATE_CLICKED,true);
		StartCoroutine (BackE ());
	}

	public void Later ()
	{
		StartCoroutine (BackE ());
	}

	IEnumerator RateE ()
	{
		yield return new WaitForSeconds (1f);
	}

	
	IEnumerator LaterE ()
	{
		yield return new WaitForSeconds (1f);
	}

	
	IEnumerator BackE ()
	{
		yield return new WaitForSeconds (0.5f);
		// The popup first rises to local y 100, then drops to local y -1200 before the next wait
		// begins.
		iTween.MoveTo (parent.gameObject, iTween.Hash ("position", new Vector3 (0, 100, 0), "time", 0.2f, "islocal", true, "easetype", iTween.EaseType.linear));
		yield return new WaitForSeconds (0.15f);
		iTween.MoveTo (parent.gameObject, iTween.Hash ("position", new Vector3 (0, -1200, 0), "time", 0.4f, "islocal", true, "easetype", iTween.EaseType.linear));

		yield return new WaitForSeconds (0.5f);
		appear=true;
		StartCoroutine (AppearPopupE ());

	}
	
	IEnumerator AppearPopupE ()
	{
		yield return new WaitForSeconds (1f);

		if (!MyUtils.GetBool (MyConstants.RATE_CLICKED)) {
			while (appear) {
				// Random.Range with int arguments excludes the maximum, so the default wait is 50
				// to 89 seconds. The loop body runs only once because appear is set false at its
				// end.
				int ran=Random.Range (minRange, maxRange);
				yield return new WaitForSeconds (ran);
				iTween.MoveTo (parent.gameObject, iTween.Hash ("position", new Vector3 (0, 400, 0), "time", 0.4f, "islocal", true, "easetype", iTween.EaseType.linear));
				yield return new WaitForSeconds (0.35f);
				iTween.MoveTo (parent.gameObject, iTween.Hash ("position", new Vector3 (0, 0, 0), "time", 0.15f, "islocal", true, "easetype", iTween.EaseType.linear));

				appear=false;
			}
		}
	}
	#endregion

}
