// Stand-in for Unity's static services (Application, SceneManager, Time, Input, Screen, Debug,
// PlayerPrefs, Resources) and the Camera: the game is an Android build, prefs live in memory,
// and what the player would see or hear is printed.
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
	public static class Application
	{
		public static RuntimePlatform platform { get { return RuntimePlatform.Android; } }

		public static NetworkReachability internetReachability { get { return NetworkReachability.ReachableViaLocalAreaNetwork; } }

		public static string productName { get { return "Baby Checkup"; } }

		public static int loadedLevel { get { return Engine.loadedLevel; } }

		public static void LoadLevel(int index)
		{
			Engine.pendingLoad = index;
		}

		public static void LoadLevel(string name)
		{
			Engine.pendingLoad = Engine.SceneIndex(name);
		}

		public static void OpenURL(string url)
		{
			Debug.Log("[Application] open " + url);
		}

		public static void Quit()
		{
			Debug.Log("[Application] quit");
			Engine.quit = true;
		}
	}

	public static class Time
	{
		public static float deltaTime { get { return Engine.FrameTime; } }

		public static float time { get { return (float)Engine.time; } }
	}

	public static class Input
	{
		public static Vector3 mousePosition;

		public static bool GetKeyDown(KeyCode key)
		{
			return Engine.keysDown.Contains(key);
		}
	}

	public static class Screen
	{
		public static int sleepTimeout;
	}

	public static class Debug
	{
		public static void Log(object message)
		{
			System.Console.WriteLine(message);
		}
	}

	public static class PlayerPrefs
	{
		static Dictionary<string, int> ints = new Dictionary<string, int>();

		public static int GetInt(string key)
		{
			int value;
			return ints.TryGetValue(key, out value) ? value : 0;
		}

		public static void SetInt(string key, int value)
		{
			ints[key] = value;
		}
	}

	public class Sprite : Object
	{
		/// <summary>Where under Resources it was loaded from, which the host shows since the placeholders all look alike.</summary>
		internal string resourcePath;
	}

	public static class Resources
	{
		/// <summary>Resources/PATH.png beside the program gives a sprite named after the file; a missing file gives null.</summary>
		public static T Load<T>(string path) where T : Object, new()
		{
			if (!File.Exists(Path.Combine(System.AppContext.BaseDirectory, "Resources", path + ".png"))) return null;
			T loaded = new T { name = Path.GetFileName(path) };
			Sprite sprite = loaded as Sprite;
			if (sprite != null) sprite.resourcePath = path;
			return loaded;
		}
	}

	public class Camera : Behaviour
	{
		public static Camera main = new Camera();

		public Vector3 ScreenToWorldPoint(Vector3 position)
		{
			return position;
		}
	}

	public class AudioClip : Object
	{
	}

	public class AudioSource : Behaviour
	{
		public bool isPlaying { get; private set; }

		public void Play() { isPlaying = true; }

		public void Pause() { isPlaying = false; }

		public void Stop() { isPlaying = false; }

		public void PlayOneShot(AudioClip clip)
		{
			Debug.Log("[sound] " + clip.name);
		}

		public override string ToString()
		{
			return base.ToString() + " playing=" + isPlaying;
		}
	}

	public class ParticleSystem : Component
	{
		public void Play()
		{
			Debug.Log("[particles] " + name + " at " + transform.localPosition);
		}
	}

	public class Collider2D : Behaviour
	{
	}

	public class BoxCollider2D : Collider2D
	{
	}
}

namespace UnityEngine.SceneManagement
{
	public static class SceneManager
	{
		public static void LoadScene(int sceneBuildIndex)
		{
			Application.LoadLevel(sceneBuildIndex);
		}
	}
}
