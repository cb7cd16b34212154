/*
 * Gives the player a weapon from WeaponChange.AllWeaponList on first touch, using index 1 to 4 by
 * weaponName. An owned weapon gets one clip added to its reserve, unless it is the Axe. A new
 * weapon is added to weaponList with an empty reserve and a full clip, and then NewWeapon runs.
 */
using UnityEngine;

public class WeaponPickup : MonoBehaviour {
	
    public enum MyEnum{axe, pistolet, avtomat, karabin};
	
    private GameObject player;
    public MyEnum weaponName;
	
    private bool take;
    private GameObject weapon;
    private int haveWeapon;
	
	void Start () {
		player = GameObject.FindGameObjectWithTag("Player");
		if (weaponName == MyEnum.axe) weapon = player.GetComponent<WeaponChange>().AllWeaponList[1];
		if (weaponName == MyEnum.pistolet) weapon = player.GetComponent<WeaponChange>().AllWeaponList[2];
		if (weaponName == MyEnum.avtomat) weapon = player.GetComponent<WeaponChange>().AllWeaponList[3];
		if (weaponName == MyEnum.karabin) weapon = player.GetComponent<WeaponChange>().AllWeaponList[4];
	}
	
	void OnTriggerEnter (Collider other) {
		if ((other.gameObject.tag == "Player") && !take){
			foreach (GameObject i in player.GetComponent<WeaponChange>().weaponList)
			{
				if (i.name == weapon.name){
					haveWeapon ++;
					// For example, with bulletsClip 30 and bullets 60, the pickup leaves 90.
					if (weapon.name != "Axe") weapon.GetComponent<WeaponController>().bullets += weapon.GetComponent<WeaponController>().bulletsClip;
				}
			}
			if (haveWeapon == 0){
				player.GetComponent<WeaponChange>().weaponList.Add(weapon);
				if (weapon.name != "Axe") {
					weapon.GetComponent<WeaponController>().bullets = 0;
					weapon.GetComponent<WeaponController>()._bullets = weapon.GetComponent<WeaponController>().bulletsClip;
				}
				FindObjectOfType<WeaponChange>().NewWeapon();
			}
			GetComponent<AudioSource>().Play();
			// take blocks repeat triggers during the 0.5-second delay before destruction.
			take = true;
			Destroy(gameObject, 0.5f);
		}
    }
}
