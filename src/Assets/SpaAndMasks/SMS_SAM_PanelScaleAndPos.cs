using UnityEngine;

public class SMS_SAM_PanelScaleAndPos : MonoBehaviour {
	public Transform tray;
	public Transform[] child;

		SoundController _soundController;
	// Use this for initialization
	void Start () {
				_soundController = FindObjectOfType<SoundController>();
		// Copies the tray scale as it stands 0.3 seconds after Start, not at Start.
		Invoke("Resize",0.3f);
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	void Resize()
	{
		for (int i = 0; i < child.Length; i++)
		{
			child[i].transform.localScale = tray.localScale;
		}
	}
}
