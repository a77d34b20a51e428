// Stand-in for Unity's UnityEngine.UI: only the members the scripts use. It draws nothing.
using System;

namespace UnityEngine.UI
{
	public class Text : MonoBehaviour
	{
		public string text;
	}

	public class Slider : MonoBehaviour
	{
		float current;
		// Kept to 0..1, as a slider with Unity's default range is.
		public float value { get => current; set => current = Math.Clamp (value, 0f, 1f); }
	}
}
