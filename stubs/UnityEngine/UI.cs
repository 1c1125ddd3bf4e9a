// Stand-in for the Unity engine's UI (UnityEngine.UI): the text and slider the scripts write to.
namespace UnityEngine.UI
{
	public class Text : Component
	{
		public string text;
	}

	/// <summary>Keeps its value within the range, as Unity's slider does.</summary>
	public class Slider : Component
	{
		float min, max = 1, current;

		public float minValue { get => min; set { min = value; this.value = current; } }
		public float maxValue { get => max; set { max = value; this.value = current; } }
		public float value { get => current; set => current = value < min ? min : value > max ? max : value; }
	}
}
