// The example program: plays the engine's part for the game's scripts with the stand-ins of
// stubs/. It loads the first scene, then takes a player's commands, one a line, until the game
// quits or the input ends:
//   load SCENE | click OBJECT METHOD [INT ...] | slide OBJECT VALUE
//   enter OBJECT | stay OBJECT | exit OBJECT | wait SECONDS | show
using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

public static class Program
{
	const float frame = 0.02f;

	public static void Main ()
	{
		Boot();
		string line;
		while (!Engine.quit && (line = Console.ReadLine()) != null)
		{
			try
			{
				Do(line);
			}
			catch (Exception e)
			{
				Console.WriteLine(e.GetType().Name + ": " + e.Message);
			}
		}
	}

	/// <summary>Loads the first scene of the game.</summary>
	public static void Boot ()
	{
		CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
		Engine.buildList = Scenes.buildList;
		Engine.buildScene = Scenes.Build;
		Application.LoadLevel(Scenes.first);
		Engine.Settle();
	}

	public static void Do (string line)
	{
		string[] w = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		if (w.Length == 0)
			return;
		GameObject target = w.Length > 1 ? GameObject.Find(w[1]) : null;
		if (target == null && new[] { "click", "slide", "enter", "stay", "exit" }.Contains(w[0]))
		{
			Console.WriteLine("No active object " + (w.Length > 1 ? w[1] : ""));
			return;
		}
		switch (w[0])
		{
			case "load":
				Application.LoadLevel(w[1]);
				break;
			case "click":
				Click(target, w[2], w.Skip(3).Select(a => (object)int.Parse(a)).ToArray());
				break;
			case "slide":
				if (target.GetComponent<Slider>() == null)
					Console.WriteLine("No slider on " + w[1]);
				else
					target.GetComponent<Slider>().value = float.Parse(w[2]);
				break;
			case "enter":
			case "stay":
			case "exit":
				GameObject player = GameObject.FindGameObjectWithTag("Player");
				if (player == null)
					Console.WriteLine("No player in this scene");
				else
					Engine.Send(target, "OnTrigger" + char.ToUpper(w[0][0]) + w[0].Substring(1), player.GetComponent<Collider>());
				break;
			case "wait":
				for (int i = 0; i < Math.Round(float.Parse(w[1]) / frame) && !Engine.quit; i++)
					Engine.Frame(frame);
				break;
			case "show":
				Show();
				break;
			default:
				Console.WriteLine("No command " + w[0]);
				break;
		}
		Engine.Settle();
	}

	/// <summary>A button calls a public method of a component on the object.</summary>
	static void Click (GameObject target, string method, object[] args)
	{
		foreach (MonoBehaviour b in target.GetComponents<MonoBehaviour>())
		{
			MethodInfo m = b.GetType().GetMethod(method);
			if (m != null && m.GetParameters().Length == args.Length)
			{
				m.Invoke(b, BindingFlags.DoNotWrapExceptions, null, args, null);
				return;
			}
		}
		Console.WriteLine("No method " + method + " with " + args.Length + " arguments on " + target.name);
	}

	/// <summary>Prints the screen: the scene, each active object and what it shows, then time,
	/// volume and the saved settings.</summary>
	static void Show ()
	{
		Console.WriteLine("Scene " + Application.loadedLevelName + " (" + Application.loadedLevel + ")");
		foreach (GameObject g in Engine.Roots())
			Show(g, "  ");
		Console.WriteLine("timeScale " + Time.timeScale + ", volume " + AudioListener.volume);
		Console.WriteLine("PlayerPrefs " + string.Join(", ", PlayerPrefs.values.Select(p => p.Key + "=" + p.Value)));
	}

	static void Show (GameObject g, string indent)
	{
		if (!g.activeSelf)
			return;
		string s = indent + g.name;
		if (g.GetComponent<Text>() != null)
			s += " \"" + g.GetComponent<Text>().text.Replace("\n", "\\n") + "\"";
		if (g.GetComponent<Slider>() != null)
			s += " value " + g.GetComponent<Slider>().value;
		if (g.GetComponent<Button>() != null)
			s += " interactable " + g.GetComponent<Button>().interactable;
		if (g.GetComponent<Graphic>() != null)
			s += " alpha " + g.GetComponent<Graphic>().alpha;
		if (g.GetComponent<Image>() != null)
			s += " color " + g.GetComponent<Image>().color;
		if (g.GetComponent<Renderer>() != null)
			s += " material " + g.GetComponent<Renderer>().material?.name + (g.GetComponent<Renderer>().enabled ? "" : " hidden");
		Console.WriteLine(s);
		foreach (Transform c in g.transform)
			Show(c.gameObject, indent + "  ");
	}
}
