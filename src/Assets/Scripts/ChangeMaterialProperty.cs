using UnityEngine;

public class ChangeMaterialProperty : MonoBehaviour
{
	private Material mat;

	void Start () 
	{
		mat = GetComponent<Material>();
	}
	

	void Update () 
	{
		
	}
}
