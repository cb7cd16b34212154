using UnityEngine;

/// <summary>
/// A gun's ammo: bulletsClip is the clip's size, _bullets the bullets in the clip and bullets those
/// in reserve.
/// </summary>
public class WeaponController : MonoBehaviour {

	public int bulletsClip;
	public int _bullets;
	public int bullets;
}
