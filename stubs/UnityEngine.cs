// Stands in for the Unity engine: only what src/ calls and what Program.cs drives it with.
// The console is the screen, the speakers and the browser.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class GameObject
	{
		public string name;
		public bool activeSelf { get; private set; }
		List<MonoBehaviour> unstarted = new();

		public GameObject(string name)
		{
			this.name = name;
		}

		public void SetActive(bool value)
		{
			activeSelf = value;
			Time.Print((value ? "show " : "hide ") + name);
			// As in Unity, each component's Start runs once, the first time its object is active.
			if (value)
			{
				foreach (var component in unstarted)
				{
					component.GetType().GetMethod("Start", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(component, null);
				}
				unstarted.Clear();
			}
		}

		public T AddComponent<T>() where T : MonoBehaviour, new()
		{
			var component = new T { gameObject = this };
			unstarted.Add(component);
			return component;
		}
	}

	public class MonoBehaviour
	{
		public GameObject gameObject;

		public void StartCoroutine(IEnumerator routine) => Time.Resume(routine);
	}

	public record WaitForSeconds(float seconds);

	// A simulated clock, kept in whole milliseconds so that waits add up exactly.
	public static class Time
	{
		static long now;
		static List<(long due, IEnumerator routine)> waiting = new();

		public static float time => now / 1000f;

		// Moves the clock on without sleeping, resuming each coroutine whose wait is over in time order.
		public static void Advance(float seconds)
		{
			long end = now + Milliseconds(seconds);
			while (waiting.Any(wait => wait.due <= end))
			{
				var next = waiting.MinBy(wait => wait.due);
				waiting.Remove(next);
				now = next.due;
				Resume(next.routine);
			}
			now = end;
		}

		internal static void Resume(IEnumerator routine)
		{
			if (routine.MoveNext())
			{
				waiting.Add((now + Milliseconds(((WaitForSeconds)routine.Current).seconds), routine));
			}
		}

		static long Milliseconds(float seconds) => (long)Math.Round(seconds * 1000);

		internal static void Print(string line) => Console.WriteLine($"[{time:0.0}s] {line}");
	}

	public static class Screen
	{
		// The stand-in's window size.
		public static int width = 1280;
		public static int height = 720;

		public static void SetResolution(int width, int height, bool fullscreen)
		{
			Screen.width = width;
			Screen.height = height;
			Time.Print($"screen {width}x{height} fullscreen {fullscreen}");
		}
	}

	// Kept in memory, for the run only.
	public static class PlayerPrefs
	{
		static Dictionary<string, string> values = new();

		public static void SetString(string key, string value) => values[key] = value;

		public static string GetString(string key) => values.GetValueOrDefault(key, "");

		public static void DeleteAll() => values.Clear();
	}

	public static class Application
	{
		public static void OpenURL(string url) => Time.Print("open " + url);
	}
}

namespace UnityEngine.UI
{
	public class Text : MonoBehaviour
	{
		public string text { set => Time.Print("text " + value); }
	}
}

namespace UnityEngine.Audio
{
	public class AudioMixerSnapshot
	{
		public string name;

		public void TransitionTo(float timeToReach) => Time.Print("mix " + name);
	}
}

namespace UnityEngine.SceneManagement
{
	public record struct Scene(string name);

	public static class SceneManager
	{
		// Lays out the named scene; the start hands it in.
		public static Action<string> builder;
		static Scene active;

		public static Scene GetActiveScene() => active;

		public static void LoadScene(string name)
		{
			active = new Scene(name);
			Time.Print("load " + name);
			builder(name);
		}
	}
}
