/// <summary>
/// The comic lines in English: after the first line, line N is shown in the scene Comix_NN.
/// </summary>
public static class ComixEng
{
  public static string comixEng = @"
The empire fell in one night. Its dead did not stay in their graves.
You wake up in a ruined town. In your hand there is only a knife.
The streets are empty. Something moves behind the walls.
An old axe lies by the road. It will do better than a knife.
The radio is silent. Nobody is coming to help.
A pistol in a dead policeman's hand. Now you can fight back.
Smoke covers the factory. Do not stay in it for long.
The gate is locked. The key must be somewhere inside.
Soldiers left their rifles here. They did not get away in time.
The old palace stands ahead. The sickness began there.
Under the palace the empire kept its last secret.
The dead fall silent at last. The sun rises over the empire.";
}
