// Stand-in for the game engine's UI module (UnityEngine.UI): only the members the scripts call.
// Nothing is drawn; the example program prints what a player would see.
namespace UnityEngine.UI
{
	public class Graphic : Component
	{
		public float alpha = 1f;

		/// <summary>The graphic keeps the alpha it fades to; the fade itself is not drawn.</summary>
		public void CrossFadeAlpha (float alpha, float duration, bool ignoreTimeScale) => this.alpha = alpha;
	}

	public class Image : Graphic
	{
		public Color color = Color.white;
	}

	public class Text : Graphic
	{
		public string text = "";

		/// <summary>One line height for each of its lines.</summary>
		public float preferredHeight => text.Split('\n').Length * 20f;
	}

	public class Slider : Component
	{
		public float value;
	}

	public class Button : Component
	{
		public bool interactable = true;
	}
}
