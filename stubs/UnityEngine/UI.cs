// Stand-in for the engine's UI components (UnityEngine.UI): only the members the scripts call. The host
// calls launch's public methods by name where the scene's buttons would.
using UnityEngine;

namespace UnityEngine.UI
{
	public class Text : Behaviour
	{
		public string text = "";
	}

	public class Image : Behaviour
	{
		public Sprite sprite, overrideSprite;
	}

	public class Button : Behaviour
	{
		public Image image;
		public bool interactable = true;
	}

	public class InputField : Behaviour
	{
		public string text = "";
	}
}
