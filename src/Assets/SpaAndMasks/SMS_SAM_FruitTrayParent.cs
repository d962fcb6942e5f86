/*
 * Coordinates a set of fruits. CanMove and CanDetach are forwarded to every entry of fruits, and
 * each fruit reports back here when it attaches or is removed.
 */
using UnityEngine;

public class SMS_SAM_FruitTrayParent : MonoBehaviour {
	public GameObject[] fruits;
	public GameObject showerTool;
	int count=0,detachCount;
	public GameObject nextTool;
	public string nextToolMethod;
	SoundController _soundController;
	// Use this for initialization
	void Start () {
		_soundController = FindObjectOfType<SoundController>();
	}
	// Update is called once per frame
	void Update () {
	}
	void CanMove()
	{
		for(int i=0;i<fruits.Length;i++)
		{
			fruits[i].SendMessage("CanMove");
		}
	}
	void CanDetach()
	{
		for(int i=0;i<fruits.Length;i++)
		{
			fruits[i].SendMessage("CanDetach");
		}
	}
	void ShowerToolEnable()
	{
		count++;
		// count > Length - 1 means every fruit has attached. With three fruits, the third call
		// sends CanMove to showerTool.
		if(count>fruits.Length-1)
		{
			showerTool.SendMessage("CanMove");
		}
	}
	void DetachCountMethod()
	{
		detachCount++;
		if (detachCount>fruits.Length-1)
		{
			nextTool.SendMessage(nextToolMethod);
			_soundController.PlayDoneEffectSound();
		}
	}
}
