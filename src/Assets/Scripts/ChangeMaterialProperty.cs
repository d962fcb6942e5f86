/*
 * Grabs this object's own renderer material instance once the scene starts.
 */
using UnityEngine;

public class ChangeMaterialProperty : MonoBehaviour
{
	private Material mat;

	void Start () 
	{
		mat = GetComponent<Renderer>().material;
	}
	

	void Update () 
	{
		
	}
}
