/*
 * Loads the comic lines for the saved language into a shared list, once per session.
 */
using System.IO;
using System.Collections.Generic;
using UnityEngine;

public static class LocalizationComixDB
{
  public static  List<string> comix = new List<string> ();
  public static bool isInit = false;
  //  0 == eng
  //  1 == rus
  //  2 == de
  public static int cgl = -1;

  public static void InitComix ()
  {
    if (!isInit) {
      cgl = PlayerPrefs.GetInt ("cgl", 0);
      // Cleared before filling, so the list holds only one language.
      comix.Clear ();       
      if (cgl == 0) {
        string s;
        StringReader r = new StringReader (ComixEng.comixEng);
        // The first line of each source is skipped, so the source's second line becomes comix[0].
        r.ReadLine ();
        while ((s = r.ReadLine ()) != null)
          comix.Add (s);
        r.Dispose ();
      }
      if (cgl == 1) {
        string s;
        StringReader r = new StringReader (ComixRus.comixRus);
        r.ReadLine ();
        while ((s = r.ReadLine ()) != null)
          comix.Add (s);
        r.Dispose ();
      }
      if (cgl == 2) {
        string s;
        StringReader r = new StringReader (ComixDeu.comixDeu);
        r.ReadLine ();
        while ((s = r.ReadLine ()) != null)
          comix.Add (s);
        r.Dispose ();
      }
      // Set even when "cgl" matches no language; the list then stays empty, and any index
      // LocalizationComix asks for throws.
      isInit = true;   
    }
  }
}
