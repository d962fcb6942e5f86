using UnityEngine;

public class CharacterParentTween : MonoBehaviour 
{
	public TweenPosition tweenPos;
	public TweenScale tweenScale;

	void Start () 
	{
	
	}
	

	void Update () 
	{
		if(Input.GetKeyDown(KeyCode.I))
		{
			tweenPos.enabled = true;
			tweenScale.enabled = true;
		}
		if(Input.GetKeyDown(KeyCode.O))
		{
			tweenPos.enabled = false;
			tweenScale.enabled = false;
		}
	}
}
