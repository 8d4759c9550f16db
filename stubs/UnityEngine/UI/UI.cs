// Stand-in for Unity's UI package (part of the engine, not rebuilt): texts, sliders and buttons that hold their state.
using System;

namespace UnityEngine.UI
{
	public class Text : Behaviour
	{
		public string text = "";
		public Color color = Color.black;
	}

	public class Slider : Behaviour
	{
		public float value;
	}

	public class Button : Behaviour
	{
		public bool interactable = true;
		public ButtonClickedEvent onClick = new ButtonClickedEvent();

		public class ButtonClickedEvent
		{
			Action listeners;

			public void AddListener(Action call) { listeners += call; }
			public void Invoke() { if (listeners != null) listeners(); }
		}
	}
}
