/*
 * Marks one glow spot as treated. The first trigger hit from an object named GlowPuffTool hides
 * the hint, shows the particle effect and disables this collider so it cannot fire again.
 */
using UnityEngine;

public class SMS_SAM_GlowParticles : MonoBehaviour {
	public GameObject hint;
	public GameObject particle;
	BoxCollider2D _boxCollider2D;

		SoundController _soundController;
	// Use this for initialization
	void Start () {
				_soundController = FindObjectOfType<SoundController>();
		_boxCollider2D=GetComponent<BoxCollider2D>();
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	void OnTriggerEnter2D(Collider2D other)
	{
		if (other.gameObject.name == "GlowPuffTool")
		{
			hint.SetActive(false);
			particle.SetActive(true);
			_boxCollider2D.enabled=false;
			
		}
	}
}
