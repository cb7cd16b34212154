using System;
using System.Globalization;
using System.IO;
using System.Text.RegularExpressions;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Plays the game as the example program does: each test starts from a cleared engine, PlayerPrefs
/// and statics, boots the first scene and types a player's commands.
/// </summary>
static class Play
{
	public static StringWriter output;

	public static void Reset (string culture = "en-US")
	{
		Engine.Reset();
		Localization.cgl = -1;
		LocalizationComixDB.isInit = false;
		CultureInfo.CurrentUICulture = new CultureInfo(culture);
		Console.SetOut(output = new StringWriter());
	}

	public static void Boot (string culture = "en-US")
	{
		Reset(culture);
		Program.Boot();
	}

	public static void Do (params string[] lines)
	{
		foreach (string line in lines)
			Program.Do(line);
	}

	public static GameObject Obj (string name) => GameObject.Find(name);

	public static bool Active (string name) => GameObject.Find(name) != null;

	public static string Text (string name) => Obj(name).GetComponent<Text>().text;

	public static int Pref (string key) => PlayerPrefs.GetInt(key, -99);

	public static float PrefFloat (string key) => PlayerPrefs.GetFloat(key, -99f);

	public static int Printed (string text) => Regex.Matches(output.ToString(), Regex.Escape(text)).Count;
}
