using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// The player's weapons. AllWeaponList holds every weapon by slot: 0 the knife, 1 Axe, 2 Pistolet,
/// 3 Avtomat, 4 Karabin. weaponList holds the owned ones, starting with the knife, and
/// currentWeapon is the index in weaponList of the one in hand.
/// </summary>
public class WeaponChange : MonoBehaviour {

	public List<GameObject> AllWeaponList;
	public List<GameObject> weaponList;
	public int currentWeapon;

	public void SetWeapon (int i) {
		foreach (GameObject w in AllWeaponList)
			w.SetActive(w == weaponList[i]);
		currentWeapon = i;
	}

	/// <summary>
	/// Takes the weapon just added, the last of weaponList, in hand.
	/// </summary>
	public void NewWeapon () {
		SetWeapon(weaponList.Count - 1);
	}
}
