// Stand-in for Unity's engine (UnityEngine): only the members that src/, example/ and the tests
// call. The scene is one list of GameObjects, Debug prints to standard output, and GUI draws
// nothing: a button answers true when it holds the click that the host handed in.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public class MonoBehaviour
	{
		public static void print(object message)
		{
			Debug.Log(message);
		}
	}

	public class GameObject
	{
		private static readonly List<GameObject> scene = new List<GameObject>();

		private readonly string name;
		private readonly List<MonoBehaviour> components = new List<MonoBehaviour>();

		public GameObject(string name)
		{
			this.name = name;
			scene.Add(this);
		}

		public static GameObject Find(string name)
		{
			return scene.Find(obj => obj.name == name);
		}

		public static void Destroy(GameObject obj)
		{
			scene.Remove(obj);
		}

		public T AddComponent<T>() where T : MonoBehaviour, new()
		{
			T component = new T();
			components.Add(component);
			return component;
		}

		/// <summary>
		/// Calls the method, public or private, on every component that has it: with the value
		/// when it takes one, without it when it takes none. As in Unity, an exception in the
		/// method is logged and does not reach the sender.
		/// </summary>
		public void SendMessage(string methodName, object value = null)
		{
			bool received = false;
			foreach (MonoBehaviour component in components)
			{
				MethodInfo method = component.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
				if (method == null)
				{
					continue;
				}
				received = true;
				try
				{
					method.Invoke(component, method.GetParameters().Length == 0 ? null : new object[] { value });
				}
				catch (TargetInvocationException e)
				{
					Debug.Log(e.InnerException);
				}
			}
			if (!received)
			{
				Debug.Log("SendMessage " + methodName + " has no receiver on " + name + "!");
			}
		}
	}

	public static class Debug
	{
		public static void Log(object message)
		{
			Console.WriteLine(message);
		}

		public static void LogWarning(object message)
		{
			Console.WriteLine("Warning: " + message);
		}
	}

	public static class Screen
	{
		public static int width { get; private set; }
		public static int height { get; private set; }

		public static void SetResolution(int width, int height, bool fullscreen)
		{
			Screen.width = width;
			Screen.height = height;
		}
	}

	public static class GUI
	{
		// The tap that the host handed in, from the top-left of the screen, until a button takes it.
		private static float? clickX, clickY;

		public static GUISkin skin = new GUISkin();
		public static Color backgroundColor;
		public static Color contentColor;

		/// <summary>
		/// The host hands in a tap at this screen position; the next button drawn over it takes it.
		/// </summary>
		public static void Click(float x, float y)
		{
			clickX = x;
			clickY = y;
		}

		public static bool Button(Rect position, string text, GUIStyle style)
		{
			if (clickX == null || clickX < position.x || clickX >= position.x + position.width
				|| clickY < position.y || clickY >= position.y + position.height)
			{
				return false;
			}
			clickX = clickY = null;
			return true;
		}

		public static bool Button(Rect position, string text)
		{
			return Button(position, text, skin.button);
		}

		public static bool Button(Rect position, Texture image)
		{
			return Button(position, null, skin.button);
		}

		public static void Label(Rect position, string text, GUIStyle style)
		{
		}
	}

	public class GUISkin
	{
		public GUIStyle button = new GUIStyle();
		public GUIStyle box = new GUIStyle();
		public GUIStyle label = new GUIStyle();
	}

	public class GUIStyle
	{
		public int fontSize;
		public TextAnchor alignment;
		public GUIStyleState normal = new GUIStyleState();

		public GUIStyle()
		{
		}

		public GUIStyle(GUIStyle other)
		{
			fontSize = other.fontSize;
			alignment = other.alignment;
			normal.textColor = other.normal.textColor;
		}
	}

	public class GUIStyleState
	{
		public Color textColor;
	}

	public enum TextAnchor
	{
		UpperCenter,
		MiddleLeft,
		MiddleCenter
	}

	public struct Color
	{
		public static Color black { get { return new Color(); } }
		public static Color red { get { return new Color(); } }
		public static Color clear { get { return new Color(); } }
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

	public class Texture
	{
	}
}

namespace UnityEngine.Serialization
{
	// GPListener.cs names this namespace; Unity keeps this attribute in it.
	public class FormerlySerializedAsAttribute : Attribute
	{
	}
}
