// Stand-in for the Unity engine: the UI components the scripts touch. Nothing is drawn; a text that
// is set is reported to the host.
namespace UnityEngine.UI
{
	public class Graphic : Behaviour
	{
		public Color color = Color.white;
	}

	public class Text : Graphic
	{
		private string content = string.Empty;
		public int fontSize = 14;

		public string text
		{
			get { return content; }
			set
			{
				if (value != content && !string.IsNullOrEmpty(value)) Host.Emit("text " + name + ": " + value);
				content = value ?? string.Empty;
			}
		}
	}

	public class Image : Graphic
	{
		private Sprite shown;

		public Sprite sprite
		{
			get { return shown; }
			set
			{
				if (value != null && value != shown && !string.IsNullOrEmpty(value.name)) Host.Emit("image " + name + ": " + value.name);
				shown = value;
			}
		}
	}

	public class RawImage : Graphic
	{
		private Texture shown;

		public Texture texture
		{
			get { return shown; }
			set
			{
				if (value != null && value != shown && !string.IsNullOrEmpty(value.name)) Host.Emit("image " + name + ": " + value.name);
				shown = value;
			}
		}
	}

	public class Button : Behaviour
	{
		public bool interactable = true;
	}

	public class Outline : Behaviour
	{
		public Color effectColor;
	}
}
