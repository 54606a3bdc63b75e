// A plain stand-in for Unity's UI (UnityEngine.UI), not the engine itself: only the members that
// src/ and example/ call. Nothing is drawn; the example prints what these hold.
namespace UnityEngine.UI
{
	public class Text : Component
	{
		string value = "";

		/// <summary>
		/// Stores null as empty text, as Unity's Text does.
		/// </summary>
		public string text
		{
			get => value;
			set => this.value = value ?? "";
		}
	}

	public class Image : Component
	{
		public Sprite sprite;
	}

	public class Button : Component
	{
		public bool interactable = true;
	}
}
