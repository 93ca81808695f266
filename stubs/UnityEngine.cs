// Stand-in for the Unity engine: what src/ calls and the player's frame loop; nothing is rendered.
using System.Collections;

namespace UnityEngine;

public record struct Color(float r, float g, float b, float a)
{
	public static Color black => new(0, 0, 0, 1);

	public static Color Lerp(Color from, Color to, float t)
	{
		t = Mathf.Clamp01(t);
		return new(from.r + (to.r - from.r) * t, from.g + (to.g - from.g) * t, from.b + (to.b - from.b) * t, from.a + (to.a - from.a) * t);
	}
}

public record struct Vector3(float x, float y, float z)
{
	public static Vector3 up => new(0, 1, 0);

	public static Vector3 operator *(Vector3 v, float f) => new(v.x * f, v.y * f, v.z * f);
}

public record struct Rect(float x, float y, float width, float height);

public record WaitForSeconds(float seconds);

public static class Mathf
{
	public static float Clamp01(float value) => Math.Clamp(value, 0f, 1f);
}

public static class Time
{
	public static float deltaTime { get; internal set; }
	public static float time { get; internal set; }
}

public static class Random
{
	public static float value => System.Random.Shared.NextSingle();
}

public static class Screen
{
	/// <summary>
	/// This is fixed at 640 by 480, whereas Unity reports the actual screen or window size.
	/// </summary>
	public static int width = 640, height = 480;
}

public static class Input
{
	internal static string[] buttons = [];

	public static bool GetButtonDown(string buttonName) => buttons.Contains(buttonName);
}

public static class Application
{
	public static string loadedLevelName;

	public static void LoadLevel(string name)
	{
		loadedLevelName = name;
		Player.components.Clear();
		Player.fresh.Clear();
		Player.routines.Clear();
	}
}

public enum EventType { Repaint }

public class Event
{
	/// <summary>
	/// Every OnGUI call sees this one event with the default Repaint type, unlike Unity, which
	/// passes layout, input and repaint events in turn.
	/// </summary>
	public static Event current = new();
	public EventType type;
}

public class Texture2D
{
	public Texture2D(int width, int height) { }

	public void SetPixel(int x, int y, Color color) { }

	public void Apply() { }
}

public static class GUI
{
	public static Color color = new(1, 1, 1, 1);
	public static int depth;
	public static Texture2D drawn;

	/// <summary>
	/// This only records the last texture given; unlike Unity, it draws nothing.
	/// </summary>
	public static void DrawTexture(Rect position, Texture2D image) => drawn = image;
}

public class GameObject
{
	public Transform transform = new();
	internal readonly List<Component> components = [];

	public T AddComponent<T>() where T : Component, new()
	{
		var component = new T { gameObject = this };
		components.Add(component);
		Player.components.Add(component);
		Player.fresh.Add(component);
		return component;
	}
}

public class Transform
{
	public Vector3 position;

	public void Translate(Vector3 translation) => position = new(position.x + translation.x, position.y + translation.y, position.z + translation.z);
}

public class Component
{
	public GameObject gameObject { get; internal set; }
	public Transform transform => gameObject.transform;

	public Component GetComponent(Type type) => gameObject.components.FirstOrDefault(type.IsInstanceOfType);
}

public class MonoBehaviour : Component
{
	public void StartCoroutine(IEnumerator routine) => Player.Resume(routine);
}

public class Camera : Component
{
	/// <summary>
	/// This is the first Camera component added, with no check of the MainCamera tag that Unity
	/// requires.
	/// </summary>
	public static Camera main => Player.components.OfType<Camera>().FirstOrDefault();
	public Color backgroundColor;
}

public class GUIText : Component
{
	public string text;
}

public static class Player
{
	internal static List<Component> components = [], fresh = [];
	internal static List<(IEnumerator routine, float until)> routines = [];

	public static void Frame(float deltaTime, params string[] buttons)
	{
		Time.time += Time.deltaTime = deltaTime;
		Input.buttons = buttons;
		foreach (var component in fresh.ToArray())
		{
			fresh.Remove(component);
			Call(component, "Start");
		}
		foreach (var component in components.ToArray()) Call(component, "Update");
		foreach (var waiting in routines.Where(waiting => waiting.until <= Time.time).ToArray())
		{
			routines.Remove(waiting);
			Resume(waiting.routine);
		}
		foreach (var component in components.ToArray()) Call(component, "OnGUI");
		Input.buttons = [];
	}

	static void Call(Component component, string name) => component.GetType().GetMethod(name)?.Invoke(component, null);

	internal static void Resume(IEnumerator routine)
	{
		if (routine.MoveNext()) routines.Add((routine, Time.time + ((routine.Current as WaitForSeconds)?.seconds ?? 0)));
	}
}
