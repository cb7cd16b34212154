/*
 * Sets a Text component's content once, using the entry named after its GameObject in the saved
 * language, and then removes itself.
 */
using UnityEngine;
using UnityEngine.UI;

public class Localization : MonoBehaviour
{
  string s;
  // 0 == Eng
  // 1 == Rus
  // 2 == De
  public static int cgl = -1;

  public void OnEnable ()
  {
    if (cgl == -1) 
      cgl = PlayerPrefs.GetInt ("cgl", 0);

    s = gameObject.name;
    if (cgl == 0)
      gameObject.GetComponent<Text> ().text =LocalizationDb.Eng (s);

    if (cgl == 1)
      gameObject.GetComponent<Text> ().text = LocalizationDb.Rus (s);

    if (cgl == 2)
      gameObject.GetComponent<Text> ().text = LocalizationDb.De (s);
    // Removing the component stops the text from being set again when the object is re-enabled.
    Destroy (this);
  }
}
