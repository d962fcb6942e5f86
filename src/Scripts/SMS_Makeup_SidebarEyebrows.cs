/*
 * Eyebrow sidebar with no lock: choosing item n shows only masked image n minus 1, clears the
 * eyebrows tool's mask and plays the select sound.
 */
using UnityEngine;

public class SMS_Makeup_SidebarEyebrows : MonoBehaviour {
	public GameObject maskTool;
	SMS_Makeup_EyebrowsTool _SMS_Makeup_EyebrowsTool;
	public GameObject[] blushOnMaskedImage;
	int i;
	private SoundController _soundController;

	void Start () {
		_soundController = FindObjectOfType<SoundController> ();

		_SMS_Makeup_EyebrowsTool = maskTool.GetComponent<SMS_Makeup_EyebrowsTool>();
		Debug.Log(_SMS_Makeup_EyebrowsTool);
	}
	
	void Update () {
		
	}

	public void ChangeMaskImage(int maskImageNumber){
		//Mask Image
		i = maskImageNumber - 1;
		ChangeToBeMaskedImage();
		_SMS_Makeup_EyebrowsTool.ClearMask();
		_soundController.PlaySidebarSelectItemSound ();
	}

	private void ChangeToBeMaskedImage(){
		// maskImageNumber must run from 1 to the array length; 0 or a larger number puts i out of
		// range after all the images are hidden.
		for (int k = 0; k < blushOnMaskedImage.Length; k++) {
			blushOnMaskedImage [k].SetActive (false);
		}
		blushOnMaskedImage [i].SetActive (true);
	}
}
