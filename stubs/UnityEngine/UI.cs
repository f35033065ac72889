// Stand-in for Unity's UI components (UnityEngine.UI): Image, Text and Button with what shows of
// them.
using System;

namespace UnityEngine.UI
{
	public class Image : Behaviour
	{
		public Sprite sprite;
		public Color color = new Color(1, 1, 1, 1);
		float fill = 1;
		float fadeAlpha = 1;

		public float fillAmount
		{
			get { return fill; }
			set { fill = Math.Clamp(value, 0, 1); }
		}

		/// <summary>Sets the alpha shown at once; the stand-in does not fade over the duration.</summary>
		public void CrossFadeAlpha(float alpha, float duration, bool ignoreTimeScale)
		{
			fadeAlpha = alpha;
		}

		public override string ToString()
		{
			return base.ToString() + " sprite=" + (sprite ? sprite.name + (sprite.resourcePath != null ? " (" + sprite.resourcePath + ")" : "") : "none") + " alpha=" + Vector3.Format(color.a * fadeAlpha) + " fill=" + Vector3.Format(fill);
		}
	}

	public class Text : Behaviour
	{
		public string text = "";

		public override string ToString()
		{
			return base.ToString() + " text=" + text;
		}
	}

	public class Button : Behaviour
	{
		public bool interactable = true;

		public override string ToString()
		{
			return base.ToString() + " interactable=" + interactable;
		}
	}
}
