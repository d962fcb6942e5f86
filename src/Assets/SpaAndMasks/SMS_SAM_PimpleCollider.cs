/*
 * Handles one pimple. PimpleSplash swaps the pimple for its splash, and each PimpleRemove call
 * lowers the splash alpha by 0.1. Once alpha drops below 0.3, after about seven or eight calls, it
 * sends PimpleRemoved to cottonStickTool and destroys this object.
 */
using UnityEngine;

public class SMS_SAM_PimpleCollider : MonoBehaviour {
	public GameObject pimpleGO;
	public GameObject pimpleSplashGO;
	public SpriteRenderer srOfPimpleSplash;
	public GameObject cottonStickTool;
	float fadeAmount = 1.0f;
		SoundController _soundController;
	// Use this for initialization
	void Start () {
				_soundController = FindObjectOfType<SoundController>();
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	void PimpleSplash()
	{
		pimpleGO.SetActive(false);
		pimpleSplashGO.SetActive(true);
	}
	void PimpleRemove()
	{
		if(fadeAmount>0)
		{
			fadeAmount-=0.1f;
			srOfPimpleSplash.color=new Color(1,1,1,fadeAmount);
			if(fadeAmount<0.3f)
			{
				Debug.Log("update counter of cotton stick and destroy this object");
				cottonStickTool.SendMessage("PimpleRemoved");
				Destroy(gameObject);
			}
		}
	}
}
