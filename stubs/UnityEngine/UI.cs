// Stand-in for the Unity engine: the UI components the scripts touch. Nothing is drawn; a text or an
// image that is set is reported to the host.
namespace UnityEngine.UI
{
	public class Graphic : Behaviour
	{
		public Color color = Color.white;

		/// <summary>Reports to the host an image that now shows in place of another.</summary>
		protected void ReportImage(Object shown, Object value)
		{
			if (value != null && value != shown && !string.IsNullOrEmpty(value.name)) Host.Emit("image " + name + ": " + value.name);
		}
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
				ReportImage(shown, value);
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
				ReportImage(shown, value);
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
