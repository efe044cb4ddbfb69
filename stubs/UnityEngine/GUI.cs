// Stand-in for the Unity engine: immediate-mode GUI recorded per frame, GUI elements (GUIText, GUITexture),
// cameras, gizmos and blank art placeholders. Nothing is drawn: the host reads what was recorded.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	// One GUI element drawn in a frame: kind (label, box, button, repeatbutton, slider), rect in GUI points
	// (top-left origin), its text and texture name, and the angle GUIUtility.RotateAroundPivot gave it.
	public class GUIRecord
	{
		public string kind;
		public Rect rect;
		public string text;
		public string texture;
		public float rotation;

		public string Caption
		{
			get
			{
				if (text != null && texture != null) return text + " " + texture;
				return text ?? texture ?? "";
			}
		}
	}

	public class Texture : Object
	{
		public Texture() { }

		public Texture(string name) { this.name = name; }

		public int height { get; set; } = 64;
	}

	public class Font : Object
	{
		public Font() { }

		public Font(string name) { this.name = name; }
	}

	public class Material : Object
	{
		public Color color { get; set; } = Color.white;

		public readonly Dictionary<string, float> floats = new Dictionary<string, float>();

		public void SetFloat(string name, float value) { floats[name] = value; }
	}

	public class GUISkin : Object
	{
		public GUISkin() { }

		public GUISkin(string name) { this.name = name; }

		public Font font { get; set; }
	}

	public class GUIContent
	{
		internal string text;
		internal Texture image;

		public GUIContent(string text) { this.text = text; }

		public GUIContent(Texture image) { this.image = image; }

		public GUIContent(string text, Texture image) { this.text = text; this.image = image; }
	}

	public static class GUI
	{
		internal static Vector2? click;
		internal static Vector2? held;
		static Vector2? frameClick;
		static bool clickTaken;
		static List<GUIRecord> drawing = new List<GUIRecord>();
		internal static float rotation;

		// What the last frame drew, in draw order.
		public static List<GUIRecord> Drawn { get; private set; } = new List<GUIRecord>();

		public static GUISkin skin { get; set; } = new GUISkin("default");

		public static Color color { get; set; } = Color.white;

		public static Color contentColor { get; set; } = Color.white;

		internal static void Reset()
		{
			click = held = frameClick = null;
			Drawn = new List<GUIRecord>();
			drawing = new List<GUIRecord>();
		}

		internal static void BeginFrame()
		{
			frameClick = click;
			click = null;
			clickTaken = false;
			drawing = new List<GUIRecord>();
		}

		// Each script's OnGUI starts with an unturned GUI, as Unity resets GUI.matrix.
		internal static void BeginScript() { rotation = 0; }

		internal static void EndFrame()
		{
			Drawn = drawing;
			frameClick = null;
		}

		internal static GUIRecord Record(string kind, Rect rect, string text, Texture image)
		{
			GUIRecord r = new GUIRecord { kind = kind, rect = rect, text = text, texture = image is null ? null : image.name, rotation = rotation };
			drawing.Add(r);
			return r;
		}

		internal static bool Clicked(Rect rect)
		{
			if (clickTaken || !frameClick.HasValue || !rect.Contains(frameClick.Value.x, frameClick.Value.y)) return false;
			clickTaken = true;
			return true;
		}

		internal static bool Pressed(Rect rect)
		{
			Vector2? p = held ?? frameClick;
			return p.HasValue && rect.Contains(p.Value.x, p.Value.y);
		}

		public static void Label(Rect position, string text) { Record("label", position, text, null); }

		public static void Label(Rect position, Texture image) { Record("label", position, null, image); }

		public static void Label(Rect position, GUIContent content) { Record("label", position, content.text, content.image); }

		public static void Box(Rect position, string text) { Record("box", position, text, null); }

		public static bool Button(Rect position, string text)
		{
			Record("button", position, text, null);
			return Clicked(position);
		}

		public static bool Button(Rect position, Texture image)
		{
			Record("button", position, null, image);
			return Clicked(position);
		}

		public static bool Button(Rect position, GUIContent content)
		{
			Record("button", position, content.text, content.image);
			return Clicked(position);
		}

		public static bool RepeatButton(Rect position, string text)
		{
			Record("repeatbutton", position, text, null);
			return Pressed(position);
		}
	}

	public static class GUIUtility
	{
		public static void RotateAroundPivot(float angle, Vector2 pivotPoint) { GUI.rotation += angle; }
	}

	// Automatic layout, kept plain: elements of 100 x 20 points placed one after another inside the area,
	// downward in a vertical group and rightward in a horizontal one.
	public static class GUILayout
	{
		static readonly Stack<bool> horizontal = new Stack<bool>();
		static float x, y;
		static Rect area;

		static Rect Next()
		{
			Rect r = new Rect(x, y, 100, 20);
			if (horizontal.Count > 0 && horizontal.Peek()) x += 100; else y += 20;
			return r;
		}

		public static void BeginArea(Rect screenRect)
		{
			area = screenRect;
			x = area.x;
			y = area.y;
			horizontal.Clear();
		}

		public static void EndArea() { horizontal.Clear(); }

		public static void BeginHorizontal() { horizontal.Push(true); }

		public static void EndHorizontal()
		{
			horizontal.Pop();
			x = area.x;
			y += 20;
		}

		public static void BeginVertical() { horizontal.Push(false); }

		public static void EndVertical() { horizontal.Pop(); }

		public static void Box(string text) { GUI.Record("box", Next(), text, null); }

		public static bool RepeatButton(string text)
		{
			Rect r = Next();
			GUI.Record("repeatbutton", r, text, null);
			return GUI.Pressed(r);
		}

		public static float HorizontalSlider(float value, float leftValue, float rightValue)
		{
			Rect r = Next();
			Vector2? p = GUI.held;
			if (p.HasValue && r.Contains(p.Value.x, p.Value.y))
				value = leftValue + (rightValue - leftValue) * (p.Value.x - r.x) / r.width;
			GUI.Record("slider", r, value.ToString(), null);
			return value;
		}
	}

	public class GUIElement : Behaviour
	{
		internal virtual Rect Inset { get { return new Rect(0, 0, 0, 0); } }

		// The element's rect in screen pixels (bottom-left origin): position and scale are fractions of
		// the screen, the pixel inset is added on.
		public Rect GetScreenRect()
		{
			Vector3 p = transform.position, s = transform.localScale;
			Rect inset = Inset;
			float w = s.x * Screen.width, h = s.y * Screen.height;
			return new Rect(p.x * Screen.width - w / 2 + inset.x, p.y * Screen.height - h / 2 + inset.y, w + inset.width, h + inset.height);
		}

		public bool HitTest(Vector3 screenPosition)
		{
			return GetScreenRect().Contains(screenPosition.x, screenPosition.y);
		}
	}

	public class GUITexture : GUIElement
	{
		public Texture texture { get; set; }

		public Rect pixelInset { get; set; }

		internal override Rect Inset { get { return pixelInset; } }
	}

	public class GUIText : GUIElement
	{
		public string text { get; set; } = "";

		public Material material { get; } = new Material();
	}

	public class Camera : Behaviour
	{
		public static Camera main
		{
			get
			{
				Camera first = null;
				foreach (GameObject o in Engine.objects)
				{
					if (!o.activeInHierarchy) continue;
					Camera c = o.GetComponent<Camera>();
					if (c is null || !c.enabled) continue;
					if (o.tag == "MainCamera") return c;
					if (first is null) first = c;
				}
				return first;
			}
		}

		// A vertical field of view of 60 degrees.
		public Ray ScreenPointToRay(Vector3 position)
		{
			float half = (float)Math.Tan(Math.PI / 6);
			float aspect = (float)Screen.width / Screen.height;
			Vector3 local = new Vector3((position.x / Screen.width * 2 - 1) * half * aspect, (position.y / Screen.height * 2 - 1) * half, 1);
			return new Ray(transform.position, transform.rotation * local);
		}
	}

	public static class Gizmos
	{
		// Spheres drawn by OnDrawGizmos in the last frame.
		public static readonly List<(Vector3 center, float radius)> Spheres = new List<(Vector3 center, float radius)>();

		public static void DrawSphere(Vector3 center, float radius) { Spheres.Add((center, radius)); }
	}

	public class AudioClip : Object
	{
		public AudioClip() { }

		public AudioClip(string name) { this.name = name; }

		// Seconds; a blank placeholder lasts 0 s.
		public float length { get; set; }
	}

	// Makes no sound: keeps its state, and a clip that doesn't loop stops once its length has passed.
	public class AudioSource : Behaviour
	{
		private bool playing;

		private float startedAt;

		public AudioClip clip { get; set; }

		public bool loop { get; set; }

		public bool playOnAwake { get; set; } = true;

		public float volume { get; set; } = 1;

		public float pitch { get; set; } = 1;

		// The names of the clips played, in order.
		public readonly List<string> Played = new List<string>();

		public bool isPlaying
		{
			get { return playing && (loop || Time.time - startedAt < (clip is null ? 0 : clip.length)); }
		}

		public void Play()
		{
			playing = true;
			startedAt = Time.time;
			Played.Add(clip is null ? "" : clip.name);
		}

		public void PlayOneShot(AudioClip clip, float volumeScale)
		{
			Played.Add(clip is null ? "" : clip.name);
		}

		public void Stop() { playing = false; }
	}

	public class ParticleEmitter : Component
	{
		public bool emit { get; set; }

		public float maxEnergy { get; set; }
	}
}
