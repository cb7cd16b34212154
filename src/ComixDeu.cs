/// <summary>
/// The comic lines in German: after the first line, line N is shown in the scene Comix_NN.
/// </summary>
public static class ComixDeu
{
  public static string comixDeu = @"
Das Reich fiel in einer Nacht. Seine Toten blieben nicht in ihren Gräbern.
Du erwachst in einer zerstörten Stadt. In deiner Hand ist nur ein Messer.
Die Straßen sind leer. Hinter den Mauern bewegt sich etwas.
Eine alte Axt liegt am Weg. Sie ist besser als ein Messer.
Das Funkgerät schweigt. Niemand kommt zu Hilfe.
Eine Pistole in der Hand eines toten Polizisten. Jetzt kannst du dich wehren.
Rauch bedeckt die Fabrik. Bleib nicht lange darin.
Das Tor ist verschlossen. Der Schlüssel muss irgendwo drinnen sein.
Soldaten ließen hier ihre Gewehre. Sie kamen nicht mehr rechtzeitig weg.
Vor dir steht der alte Palast. Dort begann die Seuche.
Unter dem Palast bewahrte das Reich sein letztes Geheimnis.
Endlich schweigen die Toten. Die Sonne geht über dem Reich auf.";
}
