/*
 * Keeps at most one of four masks visible: each Appear method hides all four, then shows its own.
 * These methods are reached by name, for example through the brush's requiredMaskToAppear message.
 */
using UnityEngine;

public class SMS_SAM_MaskToAppear : MonoBehaviour {
	public GameObject orangeMask;
	public GameObject strawberryMask;
	public GameObject grapesMask;
	public GameObject honeyMask;
	SoundController _soundController;
	// Use this for initialization
	void Start () {
				_soundController = FindObjectOfType<SoundController>();
	}
	
	// Update is called once per frame
	void Update () {
	}
	void DisappearAllMask()
	{
		orangeMask.SetActive(false);
		strawberryMask.SetActive(false);
		grapesMask.SetActive(false);
		honeyMask.SetActive(false);
	}
	void AppearOrangeMask()
	{
		DisappearAllMask();
		orangeMask.SetActive(true);
	}
	void AppearStrawberryMask()
	{
		DisappearAllMask();
		strawberryMask.SetActive(true);
	}
	void AppearGrapesMask()
	{
		DisappearAllMask();
		grapesMask.SetActive(true);
	}
	void AppearHoneyMask()
	{
		DisappearAllMask();
		honeyMask.SetActive(true);
	}
}
