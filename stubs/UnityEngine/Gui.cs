// Stand-in for the game engine's GUI, assets, sound and animation: they keep their state and draw
// or play nothing.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Texture2D : Object { }

	public class TextAsset : Object
	{
		public string text;
	}

	public class Font : Object { }

	public enum FontStyle { Normal, Bold, Italic, BoldAndItalic }

	public class Material : Object
	{
		public Texture2D mainTexture;
	}

	public class Renderer : Component
	{
		public bool enabled = true;
		public Material material = new Material();
	}

	// Its screen rectangle is the viewport position of its transform times the screen size, plus
	// pixelInset.
	public class GUITexture : Behaviour
	{
		public Texture2D texture;
		public Rect pixelInset;
		public Color color = new Color(0.5f, 0.5f, 0.5f, 0.5f);

		public Rect GetScreenRect()
		{
			Vector3 p = transform.position;
			return new Rect(p.x * Screen.width + pixelInset.x, p.y * Screen.height + pixelInset.y, pixelInset.width, pixelInset.height);
		}
	}

	public class GUIText : Behaviour
	{
		public string text = "";
		public int fontSize;
		public Color color = Color.white;
	}

	[Serializable]
	public class GUIStyleState
	{
		public Color textColor;
	}

	[Serializable]
	public class GUIStyle
	{
		public GUIStyleState normal = new GUIStyleState();
		public FontStyle fontStyle;
		public Font font;
		public int fontSize;
	}

	public static class GUI
	{
		// True in the frame of a press inside rect, measured from the screen's top-left.
		public static bool Button(Rect rect, string text, GUIStyle style)
		{
			Vector3 p = Input.mousePosition;
			return Input.GetMouseButtonDown(0) && rect.Contains(new Vector2(p.x, Screen.height - p.y));
		}
	}

	public class AudioClip : Object { }

	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public float pitch = 1;
		public bool isPlaying;
		public void Play() { isPlaying = true; }
		public void PlayOneShot(AudioClip clip) { }
	}

	public static class AudioListener
	{
		public static float volume = 1;
	}

	public class Animator : Behaviour
	{
		public float speed = 1;
		internal readonly SortedDictionary<string, bool> bools = new SortedDictionary<string, bool>();
		public void SetBool(string name, bool value) { bools[name] = value; }
		public bool GetBool(string name) { bool v; return bools.TryGetValue(name, out v) && v; }
	}

	public class Animation : Behaviour
	{
		public string clip = "";
		public void CrossFade(string animation, float fadeLength) { clip = animation; }
	}

	public class ParticleEmitter : Component
	{
		public bool emit = true;
	}
}
