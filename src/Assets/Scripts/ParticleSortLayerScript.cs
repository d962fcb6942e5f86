using UnityEngine;

public class ParticleSortLayerScript : MonoBehaviour
{
	public ParticleSystem particle;

	// Use this for initialization
	void Start ()
	{
		// Needs particle assigned and a sorting layer named "Foreground" in the project.
		particle.GetComponent<Renderer>().sortingLayerName = "Foreground";
	}
	
	// Update is called once per frame
	void Update ()
	{
	
	}
}
