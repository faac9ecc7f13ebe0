// Stand-in for the Unity engine, a host that is not rebuilt here: only the members that the scripts call,
// and what the example and the tests need to set a scene up. It draws, plays and loads nothing: each effect
// that a script asks for is written as one line on standard output.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Object
	{
		public string name;

		/// <summary>
		/// Unity's bool conversion also gives false for a destroyed object. This stub tests only
		/// for a null reference.
		/// </summary>
		public static implicit operator bool(Object value)
		{
			return !ReferenceEquals(value, null);
		}

		/// <summary>
		/// This stub only prints the call, while Unity removes the object once the delay has
		/// passed.
		/// </summary>
		public static void Destroy(Object value, float delay)
		{
			Console.WriteLine("Object.Destroy " + value.name + " after " + delay);
		}
	}

	public class GameObject : Object
	{
		public static List<GameObject> scene = new List<GameObject>();
		public string tag = "Untagged";
		public Animation animation;
		public AudioSource audio;
		public Light light;
		public Renderer renderer;

		public GameObject(string name)
		{
			this.name = name;
			scene.Add(this);
		}

		public static GameObject[] FindGameObjectsWithTag(string tag)
		{
			return scene.Where(gameObject => gameObject.tag == tag).ToArray();
		}
	}

	public class Component : Object
	{
		public GameObject gameObject;
	}

	public class MonoBehaviour : Component
	{
	}

	public class Collider : Component
	{
	}

	public class Animation : Component
	{
		public void Play()
		{
			Console.WriteLine("Animation.Play " + name);
		}
	}

	public class AudioClip : Object
	{
	}

	public class AudioSource : Component
	{
		public void PlayOneShot(AudioClip clip)
		{
			Console.WriteLine("AudioSource.PlayOneShot " + name + " " + clip.name);
		}
	}

	public class Light : Component
	{
		public Color color;
		public float intensity;
	}

	public class Renderer : Component
	{
		public Material material;
	}

	public class Material : Object
	{
		public void SetColor(string property, Color color)
		{
			Console.WriteLine("Material.SetColor " + name + " " + property + " " + color);
		}
	}

	public struct Color
	{
		public float r, g, b, a;

		public static Color cyan
		{
			get { return new Color { g = 1, b = 1, a = 1 }; }
		}

		public static Color operator *(Color left, Color right)
		{
			return new Color { r = left.r * right.r, g = left.g * right.g, b = left.b * right.b, a = left.a * right.a };
		}

		/// <summary>
		/// Unity formats each channel with three decimals, as in "1.000". This stub prints the
		/// float as it stands, as in "1".
		/// </summary>
		public override string ToString()
		{
			return "RGBA(" + r + ", " + g + ", " + b + ", " + a + ")";
		}
	}

	public static class Mathf
	{
		public static float Clamp(float value, float min, float max)
		{
			return Math.Clamp(value, min, max);
		}
	}

	public static class Random
	{
		static System.Random generator = new System.Random();

		public static int Range(int min, int max)
		{
			return generator.Next(min, max);
		}

		public static float Range(float min, float max)
		{
			return min + (max - min) * generator.Next(0x1000001) / 0x1000000;
		}
	}

	public struct Rect
	{
		public float x, y, width, height;

		public Rect(float x, float y, float width, float height)
		{
			this.x = x;
			this.y = y;
			this.width = width;
			this.height = height;
		}
	}

	public class GUISkin : Object
	{
	}

	public class GUIStyle
	{
		public string name;

		public static implicit operator GUIStyle(string name)
		{
			return new GUIStyle { name = name };
		}
	}

	public static class GUI
	{
		public static GUISkin skin;
		public static (float x, float y)? click;
		static Rect group;

		public static void Label(Rect position, string text, GUIStyle style)
		{
			Control("GUI.Label", position, text, style);
		}

		public static void Box(Rect position, string text)
		{
			Control("GUI.Box", position, text, null);
		}

		public static bool Button(Rect position, string text)
		{
			return Control("GUI.Button", position, text, null);
		}

		public static bool Button(Rect position, string text, GUIStyle style)
		{
			return Control("GUI.Button", position, text, style);
		}

		public static void BeginGroup(Rect position)
		{
			// Unity keeps nested groups on a stack and clips controls to them. This stub keeps
			// only the last group, and EndGroup returns to the screen origin.
			group = position;
		}

		public static void EndGroup()
		{
			group = new Rect();
		}

		static bool Control(string kind, Rect position, string text, GUIStyle style)
		{
			float x = group.x + position.x, y = group.y + position.y;
			Console.WriteLine(kind + " (" + x + ", " + y + ", " + position.width + ", " + position.height + ") " + text + (style == null ? "" : " [" + style.name + "]"));
			return click is var (clickX, clickY) && clickX >= x && clickX < x + position.width && clickY >= y && clickY < y + position.height;
		}
	}

	public static class Screen
	{
		public static int width, height;
	}

	public enum RuntimePlatform
	{
		LinuxPlayer,
		WindowsWebPlayer,
		OSXWebPlayer
	}

	public static class Application
	{
		public static RuntimePlatform platform;

		public static void LoadLevel(string name)
		{
			Console.WriteLine("Application.LoadLevel " + name);
		}

		public static void Quit()
		{
			Console.WriteLine("Application.Quit");
		}
	}

	public static class Debug
	{
		public static void Log(object message)
		{
			Console.WriteLine("Debug.Log " + message);
		}
	}

	public class ExecuteInEditMode : Attribute
	{
	}
}
