/*
 * Maps a UI object's name to its label in English, Russian or German, returned as Unity rich text
 * whose size tags set the font size of each line. Each language method is a switch on the key that
 * returns the key itself when nothing matches, so an unlisted name appears as the raw name. Most
 * entries go through the SetLocalizationString overloads, which wrap one or two lines in size
 * tags; a few return plain text.
 */
using UnityEngine;

public static class LocalizationDb
{
  /// <summary>
  /// Called from Localization when cgl is 0, with the GameObject's name as s. The result goes
  /// straight into Text.text, which renders the size tags only when rich text is enabled on that
  /// Text.
  /// </summary>
  public static string Eng (string s)
  {
    // Keys match exactly and case-sensitively, so a renamed GameObject falls through to the return
    // below.
    switch (s) {
      // MainMenu
      case "mBtnContinue":
        // Example: this yields "<size=30>CONTINUE</size>".
        return SetLocalizationString ("CONTINUE", 30);
      case "mBtnNewGame":
        return SetLocalizationString ("NEW GAME", 30);
      case "mBtnSettings":
        return SetLocalizationString ("SETTINGS", 30);
      case "mBtnShare":
        return SetLocalizationString ("SHARE", 30);
      case "mBtnExit":
        return SetLocalizationString ("EXIT", 30);         
      // Settings
      case "mTitleSettings":
        // The same word as mBtnSettings but at size 51, because titles and buttons have separate
        // keys.
        return SetLocalizationString ("SETTINGS", 51);
      case "mTextCamera":
        // Two-line entry: "<size=30>CAMERA</size>\n<size=16>ROTATE SPEED</size>", a large heading
        // with a small caption under it.
        return SetLocalizationString ("CAMERA", 30, "ROTATE SPEED", 16);
      case "mTextMusic":
        return SetLocalizationString ("MUSIC", 30, "EFFECTS", 16);
      case "mTextGL":
        return SetLocalizationString ("GAME", 30, "LANGUAGE", 16);
      // Share
      case "mTitleShare":
        return SetLocalizationString ("Share", 51);
      // Mode      
      case "mTitleMode":
        return SetLocalizationString ("Select Difficulty", 51); 
      case "mBtnHard":
        return SetLocalizationString ("HARD", 30, "Fearless Zombies Exterminator", 16);
      case "mBtnNormal":
        return SetLocalizationString ("NORMAL", 30, "Play For Fun", 16);
      case "mBtnEasy":
        return SetLocalizationString ("EASY", 30, "Story Mode", 16);     
      // Shop       
      case "mTitleShop":
        return SetLocalizationString ("Shop", 51);       
      case "mTextNoAds":
        // Both lines use size 22, so the two words read as one label split over two lines.
        return SetLocalizationString ("DELETE", 22, "ADS", 22);
      case "mTextBullets":
        return SetLocalizationString ("UNLIMIT", 22, "BULLETS", 22);
      case "mTextNoAds1":
        // mTextNoAds1 and mTextBullets1 return the same single line.
        return SetLocalizationString ("PURCHASED", 22);
      case "mTextBullets1":
        return SetLocalizationString ("PURCHASED", 22);
      case "mTextCandy":
        return SetLocalizationString ("CANDY FOR", 22, "DEVELOPERS", 22);
      // PausePanel
      case "aTitlePause":
        return SetLocalizationString ("Pause", 50);
      case "aBtnResume":
        return SetLocalizationString ("RESUME", 30);
      case "aBtnRestart":
        return SetLocalizationString ("RESTART", 30);
      case "aBtnSettings":
        return SetLocalizationString ("SETTINGS", 30);
      case "aBtnExit":
        return SetLocalizationString ("EXIT", 30);       
      // Game Over
      case "aTitleGameOver":
        return SetLocalizationString ("Game Over", 50);
      case "aBtnContinue":
        return SetLocalizationString ("RESUME", 30, "Ad to continue game", 16);
      case "aBtnTryAgain":
        return SetLocalizationString ("TRY AGAIN", 30, "Restart Level", 16);
      case "aBtnExitToMenu":
        return SetLocalizationString ("EXIT", 30, "Exit to Menu", 16);     

      case "mTitleMain":
        // The title is split over two lines of equal size 28.
        return SetLocalizationString ("Legacy of", 28, "Dead Empire", 28);    

      case "mTextLoading":
        // Returned without size tags, so it keeps the Text component's own font size; mTextTheEnd
        // below works the same way.
        return "Loading...";

      case "mBtnMoreGames":
        return SetLocalizationString ("MORE GAMES", 26);

      case "mTextTheEnd":
        return "The End";

    }
    // Unknown keys come back unchanged, so the object name itself shows as the label.
    return s;
  }

  /// <summary>
  /// Same keys as Eng with Russian text; the main-menu buttons use size 26 instead of 30.
  /// </summary>
  public static string Rus (string s)
  {
    switch (s) {
      // MainMenu
      case "mBtnContinue":
        return SetLocalizationString ("ПРОДОЛЖИТЬ", 26);
      case "mBtnNewGame":
        return SetLocalizationString ("НОВАЯ ИГРА", 26);
      case "mBtnSettings":
        return SetLocalizationString ("НАСТРОЙКИ", 26);
      case "mBtnShare":
        return SetLocalizationString ("ПОДЕЛИТЬСЯ", 26);
      case "mBtnExit":
        return SetLocalizationString ("ВЫХОД", 26); 
      // Settings
      case "mTitleSettings":
        return SetLocalizationString ("Настройки", 51);
      case "mTextCamera":
        return SetLocalizationString ("КАМЕРА", 30, "СКОРОСТЬ ПОВОРОТА", 16);
      case "mTextMusic":
        return SetLocalizationString ("МУЗЫКА", 30, "ЕФФЕКТЫ", 16);
      case "mTextGL":
        return SetLocalizationString ("ЯЗЫК", 30, "ИГРЫ", 16);
      // Share
      case "mTitleShare":
        return SetLocalizationString ("Поделиться", 51);
      // Mode      
      case "mTitleMode":
        return SetLocalizationString ("Сложность", 51); 
      case "mBtnHard":
        return SetLocalizationString ("ТЯЖЕЛО", 30, "Ужас...", 16);
      case "mBtnNormal":
        return SetLocalizationString ("НОРМАЛЬНО", 30, "Играть Для Веселия", 16);
      case "mBtnEasy":
        return SetLocalizationString ("ЛЕГКО", 30, "Режим Истории", 16);
      // Shop       
      case "mTitleShop":
        return SetLocalizationString ("Магазин", 51);       
      case "mTextNoAds":
        return SetLocalizationString ("УДАЛИТЬ", 22, "РЕКЛАМУ", 22);
      case "mTextBullets":
        return SetLocalizationString ("БЕСКОНЕЧНЫЕ", 22, "ПАТРОНЫ", 22);
      case "mTextNoAds1":
        return SetLocalizationString ("КУПЛЕНО", 22);
      case "mTextBullets1":
        return SetLocalizationString ("КУПЛЕНО", 22);
      case "mTextCandy":
        return SetLocalizationString ("КОНФЕТЫ ДЛЯ", 22, "РАЗРАБОТЧИКОВ", 22);
      // PausePanel
      case "aTitlePause":
        return SetLocalizationString ("Пауза", 50);
      case "aBtnResume":
        return SetLocalizationString ("ПРОДОЛЖИТЬ", 30);
      case "aBtnRestart":
        return SetLocalizationString ("ЗАНОВО", 30);
      case "aBtnSettings":
        return SetLocalizationString ("НАСТРОЙКИ", 30);
      case "aBtnExit":
        return SetLocalizationString ("ВЫХОД", 30);       
      // Game Over
      case "aTitleGameOver":
        return SetLocalizationString ("Конец Игры", 50);
      case "aBtnContinue":
        return SetLocalizationString ("ПРОДОЛЖИТЬ", 30, "Посмотреть рекламу", 16);
      case "aBtnTryAgain":
        return SetLocalizationString ("ЗАНОВО", 30, "Перезапустить уровень", 16);
      case "aBtnExitToMenu":
        return SetLocalizationString ("ВЫХОД", 30, "Выход в Главное Меню", 16);   

      case "mTitleMain":
        // The second line is size 22 rather than 28, unlike the English title.
        return SetLocalizationString ("Наследие", 28, "Мёртвой Империи", 22); 

      case "mTextLoading":
        return "Загрузка...";

      case "mBtnMoreGames":
        return SetLocalizationString ("ЕЩЁ ИГРЫ", 26);

      case "mTextTheEnd":
        // Same words as the game-over title, but as plain text without size tags.
        return "Конец Игры";

    }
    // Same fallback as Eng: the key itself is shown.
    return s;
  }

  /// <summary>
  /// German variant. Several main-menu buttons join words with a no-break space.
  /// </summary>
  public static string De (string s)
  {
    switch (s) {
      // MainMenu
      case "mBtnContinue":
        return SetLocalizationString ("ZU FORTFÜHREN", 26);
      case "mBtnNewGame":
        return SetLocalizationString ("NEUES\u00A0SPIEL", 26);
      case "mBtnSettings":
        return SetLocalizationString ("ABSTIMMUNGEN", 26);
      case "mBtnShare":
        return SetLocalizationString ("ZU\u00A0AUSBREITEN", 26);
      case "mBtnExit":
        return SetLocalizationString ("AUSGANG", 26); 
      // Settings
      case "mTitleSettings":
        return SetLocalizationString ("Abstimmungen", 51);
      case "mTextCamera":
        return SetLocalizationString ("KAMER", 30, "ANREDE FLÜCHTIGKEIT", 16);
      case "mTextMusic":
        return SetLocalizationString ("MUSIK", 30, "EFFEKTE", 16);
      case "mTextGL":
        return SetLocalizationString ("SPIEL", 30, "SPRACHE", 16);
      // Share
      case "mTitleShare":
        return SetLocalizationString ("Verbreitung", 51);
      // Mode      
      case "mTitleMode":
        return SetLocalizationString ("Schwere Wahl", 51); 
      case "mBtnHard":
        return SetLocalizationString ("SCHWER", 30, "Furchtloser Zombie-Kämpfer", 16);
      case "mBtnNormal":
        return SetLocalizationString ("NORMAL", 30, "Spiel für Spass", 16);
      case "mBtnEasy":
        return SetLocalizationString ("LEICHT", 30, "Story-Modus", 16);
      // Shop       
      case "mTitleShop":
        return SetLocalizationString ("Geschäft", 51);       
      case "mTextNoAds":
        return SetLocalizationString ("WERBUNG ZU", 22, "ENTFERNEN", 22);
      case "mTextBullets":
        return SetLocalizationString ("UNBEGRENZTE ", 22, "MUNITION", 22);
      case "mTextNoAds1":
        return SetLocalizationString ("GEKAUFT", 22);
      case "mTextBullets1":
        return SetLocalizationString ("GEKAUFT", 22);
      case "mTextCandy":
        return SetLocalizationString ("SÜßIGKEITEN FÜR", 22, "ENTWICKLER", 22);
      // PausePanel
      case "aTitlePause":
        return SetLocalizationString ("Pause", 50);
      case "aBtnResume":
        return SetLocalizationString ("LEBENSLAUF", 30);
      case "aBtnRestart":
        return SetLocalizationString ("WIEDER STARTEN", 30);
      case "aBtnSettings":
        return SetLocalizationString ("ABSTIMMUNGEN", 30);
      case "aBtnExit":
        return SetLocalizationString ("AUSGANG", 30);       
      // Game Over
      case "aTitleGameOver":
        return SetLocalizationString ("Ende des Spiels", 50);
      case "aBtnContinue":
        return SetLocalizationString ("FORTSETZEN", 30, "Anzeige für die Fortsetzung", 16);
      case "aBtnTryAgain":
        return SetLocalizationString ("WIEDER SPIELEN", 30, "Niveau wieder starten", 16);
      case "aBtnExitToMenu":
        return SetLocalizationString ("AUSGANG", 30, "Ausgang zum Menü", 16);   

      case "mTitleMain":
        // The two lines are sized 28 and 25.
        return SetLocalizationString ("Toten", 28, "Imperiums Erbe", 25); 

      case "mTextLoading":
        // Plain text, so the component's own font size applies.
        return "Erwartung...";

      case "mBtnMoreGames":
        return SetLocalizationString ("MEHR SPIELE", 26);

      case "mTextTheEnd":
        return "Ende des Spiels";
    }
    // Same fallback: an unlisted key shows as itself.
    return s;
  }

  /// <summary>
  /// Example: ("EXIT", 30) gives "&lt;size=30&gt;EXIT&lt;/size&gt;".
  /// </summary>
  static string SetLocalizationString (string s1, int size1)
  {
    return "<size=" + size1.ToString () + ">" + s1 + "</size>";
  }

  /// <summary>
  /// The lines are joined by \n inside the string, so each size tag applies to its own line:
  /// ("MUSIC", 30, "EFFECTS", 16) gives
  /// "&lt;size=30&gt;MUSIC&lt;/size&gt;\n&lt;size=16&gt;EFFECTS&lt;/size&gt;".
  /// </summary>
  static string SetLocalizationString (string s1, int size1, string s2, int size2)
  {
    return "<size=" + size1.ToString () + ">" + s1 + "</size>\n<size=" + size2.ToString () + ">" + s2 + "</size>";
  }
}
