/*
 * Fills its Text with comic line a and fits a backdrop Image, taken from an object named "c", to
 * the text's position and height, recolouring the backdrop according to aColor.
 */
using UnityEngine;
using UnityEngine.UI;

public class LocalizationComix : MonoBehaviour
{
  public int aColor;
//  0 == noColor
//  1 == yellow
//  2 == white

  public int a;
  Text t;
  RectTransform rt;

  void OnEnable ()
  {
    LocalizationComixDB.InitComix ();
    t = gameObject.GetComponent<Text> ();
    t.text = LocalizationComixDB.comix [a];
    // Each text renames the backdrop it takes, so the next LocalizationComix finds a different
    // "c"; when none is left, only the text is set.
    if (GameObject.Find ("c") != null) {
      GameObject g = GameObject.Find ("c");
      g.name = gameObject.name + "c";
      if (aColor == 1) {
        g.GetComponent<Image> ().color = Color.yellow;              
      }
      if (aColor == 2){
        g.GetComponent<Image> ().color = Color.white;      
      }
      rt = g.GetComponent<RectTransform> ();
      rt.position = t.GetComponent<RectTransform> ().position;
      // The width is this object's width plus 5, and the height is the text's preferred height
      // after the line is assigned.
      rt.sizeDelta = new Vector2 (gameObject.GetComponent<RectTransform> ().sizeDelta.x + 5, t.preferredHeight);
    }
  }
}
