using UnityEngine;

public class FPSController : MonoBehaviour {

	public float rotateSpeed;

	void Start () {
		// The default 12 is the one GameMenu and MainMenuScript use for RotateSpeed.
		rotateSpeed = PlayerPrefs.GetFloat("RotateSpeed", 12f);
	}
}
