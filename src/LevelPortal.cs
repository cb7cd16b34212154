/*
 * Carries the player's weapons and ammo from level to level through PlayerPrefs, and moves on to
 * the next comic scene when the player enters its trigger or LevelDone is called. On Start it adds
 * the saved weapons to the FPSPlayer's WeaponChange list and splits each saved ammo total into a
 * clip and a reserve. On finish it adds clip and reserve back together, records the next level
 * index and the current weapon, and then loads a scene whose name is built from the build index.
 * Awake also loads the static difficulty from "mode" and, when "bullets" is 1, destroys every
 * object tagged "ammo".
 */
using UnityEngine;
using System.Collections.Generic;

public class LevelPortal : MonoBehaviour
{
  // у  Application.loadedLevelName ==  Scene_MainMenu  индекс 0  и того уровни начинаются с индекса 1

  public static int gameMode = 0;
  // 0 == hard
  // 1 == normal
  // 2 == easy

  List<GameObject> wList;
  /// <summary>
  /// Used by fixed slots: 1 axe, 2 pistolet, 3 avtomat and 4 karabin.
  /// </summary>
  List<GameObject> awList;

  /// <summary>
  /// -1 means not owned. The axe uses 1 for owned, and the guns store their total ammo, where 0
  /// means owned but empty.
  /// </summary>
  int axe = -1;
  int pistolet = -1;
  int avtomat = -1;
  int karabin = -1;

  GameObject player;

  public void Awake ()
  {  
    gameMode = PlayerPrefs.GetInt ("mode", 0);
    if (PlayerPrefs.GetInt ("bullets", 0) == 1) {
      foreach (GameObject i in GameObject.FindGameObjectsWithTag ("ammo")) {
        Destroy (i);
      }
    }
  }

  void OnEnable ()
  {
    // OnEnable runs before Start, so player is set by the time LoadPlayer uses it.
    player = GameObject.Find ("FPSPlayer");
  }

  void Start ()
  {
    LoadPlayer ();  
  }

  public void LevelDone ()
  {
    // Saved before the load, so the next level's LoadPlayer reads this level's weapons.
    SavePlayer ();
    FindObjectOfType<GameMenu> ().ShowLoadingImage ();
    // Example: loadedLevel 4 gives "Comix_05". For the two named scenes the extra zero is dropped,
    // so loadedLevel 9 there would give "Comix_10".
    if (Application.loadedLevelName == "Scene_09" || Application.loadedLevelName == "Scene_010") {
      Application.LoadLevel ("Comix_" + (Application.loadedLevel + 1).ToString ());
    } else {
      Application.LoadLevel ("Comix_0" + (Application.loadedLevel + 1).ToString ());
    }          
  }

  void OnTriggerEnter (Collider other)
  {
    if (other.gameObject.tag == "Player") {
      LevelDone ();
    }
  }

  void LoadPlayer ()
  {
    axe = PlayerPrefs.GetInt ("axe", -1);
    pistolet = PlayerPrefs.GetInt ("pistolet", -1);
    avtomat = PlayerPrefs.GetInt ("avtomat", -1);
    karabin = PlayerPrefs.GetInt ("karabin", -1);

    // These are WeaponChange's own lists, not copies, so Add changes the player's weapon list
    // directly.
    wList = player.GetComponent<WeaponChange> ().weaponList;
    awList = player.GetComponent<WeaponChange> ().AllWeaponList;

    if (axe == 1) {
      wList.Add (awList [1]);
    }

    if (pistolet >= 0) {
      wList.Add (awList [2]);
      int bulletsClip = awList [2].GetComponent<WeaponController> ().bulletsClip;
      // Example: a saved 20 with bulletsClip 8 gives _bullets 8 and bullets 12; a saved 5 gives
      // _bullets 5 and bullets 0.
      if (pistolet <= bulletsClip) {
        awList [2].GetComponent<WeaponController> ()._bullets = pistolet;
        awList [2].GetComponent<WeaponController> ().bullets = 0;
      } else {
        awList [2].GetComponent<WeaponController> ()._bullets = bulletsClip;
        awList [2].GetComponent<WeaponController> ().bullets = pistolet - bulletsClip;
      }
    }

    if (avtomat >= 0) {
      wList.Add (awList [3]);
      int bulletsClip = awList [3].GetComponent<WeaponController> ().bulletsClip;
      // Same clip-first split as the pistolet.
      if (avtomat <= bulletsClip) {
        awList [3].GetComponent<WeaponController> ()._bullets = avtomat;
        awList [3].GetComponent<WeaponController> ().bullets = 0;
      } else {
        awList [3].GetComponent<WeaponController> ()._bullets = bulletsClip;
        awList [3].GetComponent<WeaponController> ().bullets = avtomat - bulletsClip;
      }
    }

    if (karabin >= 0) {
      wList.Add (awList [4]);
      int bulletsClip = awList [4].GetComponent<WeaponController> ().bulletsClip;
      // Same clip-first split as the pistolet.
      if (karabin <= bulletsClip) {
        awList [4].GetComponent<WeaponController> ()._bullets = karabin;
        awList [4].GetComponent<WeaponController> ().bullets = 0;
      } else {
        awList [4].GetComponent<WeaponController> ()._bullets = bulletsClip;
        awList [4].GetComponent<WeaponController> ().bullets = karabin - bulletsClip;
      }
    }


    // A value of 0 leaves WeaponChange's starting weapon in place; larger values are passed to
    // SetWeapon.
    if (PlayerPrefs.GetInt ("cWeapon", 0) > 0)
      FindObjectOfType<WeaponChange> ().SetWeapon (PlayerPrefs.GetInt ("cWeapon", 0));
  }

  void SavePlayer ()
  {
    wList = player.GetComponent<WeaponChange> ().weaponList;

    // Weapons are matched by exact object name. A weapon missing from the list keeps the value
    // LoadPlayer read, so ownership is never cleared here.
    foreach (GameObject o in wList) {
      if (o.name == "Axe")
        axe = 1;
      if (o.name == "Pistolet")
        pistolet = o.GetComponent<WeaponController> ().bullets + o.GetComponent<WeaponController> ()._bullets;
      if (o.name == "Avtomat")
        avtomat = o.GetComponent<WeaponController> ().bullets + o.GetComponent<WeaponController> ()._bullets;
      if (o.name == "Karabin")
        karabin = o.GetComponent<WeaponController> ().bullets + o.GetComponent<WeaponController> ()._bullets;
    }

    // Scene_010 leaves "level" unchanged; every other level stores the next build index.
    if (Application.loadedLevelName != "Scene_010")
      PlayerPrefs.SetInt ("level", Application.loadedLevel + 1);
    PlayerPrefs.SetInt ("cWeapon", FindObjectOfType<WeaponChange> ().currentWeapon);

    PlayerPrefs.SetInt ("axe", axe);
    PlayerPrefs.SetInt ("pistolet", pistolet);
    PlayerPrefs.SetInt ("avtomat", avtomat);
    PlayerPrefs.SetInt ("karabin", karabin);
  }
}
