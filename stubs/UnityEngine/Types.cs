// Stand-ins for the plain parts of Unity's API: Unity is the host and is not rebuilt; only what the game calls.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public struct Vector3
	{
		public float x, y, z;

		public Vector3(float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 operator +(Vector3 a, Vector3 b)
		{
			return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
		}

		public static Vector3 operator -(Vector3 a, Vector3 b)
		{
			return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
		}

		public static Vector3 operator *(Vector3 a, float d)
		{
			return new Vector3(a.x * d, a.y * d, a.z * d);
		}

		public float magnitude
		{
			get { return (float)Math.Sqrt(x * x + y * y + z * z); }
		}
	}

	public struct Quaternion
	{
		/// <summary>
		/// Holds only Euler angles, as a field, where Unity's Quaternion stores x, y, z and w and
		/// derives eulerAngles from them.
		/// </summary>
		public Vector3 eulerAngles;
	}

	public class Material : Object
	{
	}

	public class Sprite : Object
	{
	}

	public static class Mathf
	{
		public static int FloorToInt(float f)
		{
			return (int)Math.Floor(f);
		}
	}

	public static class Debug
	{
		public static void Log(object message)
		{
			Console.WriteLine(message);
		}
	}

	public static class Time
	{
		public static float timeScale = 1;
		public static float deltaTime;
		internal static double gameTime, realTime;
	}

	// Waits for that many seconds of game time, so it halts while Time.timeScale is 0.
	public class WaitForSeconds
	{
		internal float seconds;

		public WaitForSeconds(float seconds)
		{
			this.seconds = seconds;
		}
	}

	public class WaitForSecondsRealtime
	{
		internal float seconds;

		public WaitForSecondsRealtime(float seconds)
		{
			this.seconds = seconds;
		}
	}

	// Held in memory for the run.
	public static class PlayerPrefs
	{
		static Dictionary<string, int> ints = new Dictionary<string, int>();
		static Dictionary<string, string> strings = new Dictionary<string, string>();

		public static int GetInt(string key, int defaultValue = 0)
		{
			int value;
			return ints.TryGetValue(key, out value) ? value : defaultValue;
		}

		public static void SetInt(string key, int value)
		{
			ints[key] = value;
		}

		public static string GetString(string key)
		{
			string value;
			return strings.TryGetValue(key, out value) ? value : "";
		}

		public static void SetString(string key, string value)
		{
			strings[key] = value;
		}

		public static void DeleteAll()
		{
			ints.Clear();
			strings.Clear();
		}
	}

	public enum NetworkReachability
	{
		NotReachable,
		ReachableViaCarrierDataNetwork,
		ReachableViaLocalAreaNetwork
	}

	public static class Application
	{
		// The host sets what the network reports.
		public static NetworkReachability internetReachability = NetworkReachability.ReachableViaLocalAreaNetwork;

		public static int loadedLevel
		{
			get { return Engine.loadedLevel; }
		}

		public static void OpenURL(string url)
		{
			// Prints the address instead of opening it as Unity does.
			Console.WriteLine("OpenURL " + url);
		}

		public static void Quit()
		{
			// Only sets a flag, where Unity closes the running player.
			Engine.quitRequested = true;
		}

		public static void LoadLevel(int index)
		{
			Engine.RequestLoad(index);
		}
	}

	public static class AudioListener
	{
		public static bool pause;
	}

	public static class RenderSettings
	{
		public static Material skybox;
	}

	public enum KeyCode
	{
		Escape
	}

	public static class Input
	{
		public static bool GetKeyDown(KeyCode key)
		{
			return Engine.keysDown.Contains(key);
		}
	}
}

namespace UnityEngine.UI
{
	public class Text : Behaviour
	{
		public string text;
	}

	public class Image : Behaviour
	{
		public Sprite sprite;
	}
}

namespace UnityEngine.SceneManagement
{
	public static class SceneManager
	{
		/// <summary>
		/// Returns nothing, where Unity's overloads return an AsyncOperation.
		/// </summary>
		public static void LoadSceneAsync(int sceneBuildIndex)
		{
			Engine.RequestLoad(sceneBuildIndex);
		}

		public static void LoadSceneAsync(string sceneName)
		{
			Engine.RequestLoad(sceneName);
		}
	}
}
