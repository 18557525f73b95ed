// A plain stand-in of the Unity engine's UI, not the engine: what a player reads and taps.
using System;

namespace UnityEngine.UI
{
	public class Text : Behaviour
	{
		public string text = "";
	}

	public class Image : Behaviour
	{
		public Sprite sprite;
		float fill = 1;

		/// <summary>
		/// Clamped to 0..1, as Unity clamps it.
		/// </summary>
		public float fillAmount {
			get { return fill; }
			set { fill = Math.Clamp (value, 0f, 1f); }
		}
	}

	public class Button : Behaviour
	{
		public bool interactable = true;
	}
}
