// Stand-in for the Unity engine: input set by the host, scene loads, resources, preferences kept in a
// file, and WWW as a plain HTTP GET.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;

namespace UnityEngine
{
	/// <summary>Buttons and axes are set by the host: a press on one frame, the release on a later one.</summary>
	public static class Input
	{
		private static readonly HashSet<string> down = new HashSet<string>();
		private static readonly HashSet<string> up = new HashSet<string>();
		private static readonly Dictionary<string, float> axes = new Dictionary<string, float>();

		public static bool GetButtonDown(string name) { return down.Contains(name); }
		public static bool GetButtonUp(string name) { return up.Contains(name); }
		public static float GetAxisRaw(string name) { float v; return axes.TryGetValue(name, out v) ? v : 0f; }

		internal static void Press(string name, float axis) { down.Add(name); axes[name] = axis; }
		internal static void Release(string name) { up.Add(name); axes[name] = 0f; }
		internal static void EndFrame() { down.Clear(); up.Clear(); }
		internal static void Clear() { EndFrame(); axes.Clear(); }
	}

	public static class Application
	{
		/// <summary>Every address given to OpenURL: the stand-in has no browser.</summary>
		public static readonly List<string> openedURLs = new List<string>();

		/// <summary>The scene is changed at the end of the frame.</summary>
		public static void LoadLevel(string name) { Host.pendingScene = name; }

		public static void Quit() { Host.QuitRequested = true; }

		public static void OpenURL(string url)
		{
			openedURLs.Add(url);
			Host.Emit("open: " + url);
		}
	}

	public static class Resources
	{
		/// <summary>A prefab the host registered for the path, else a blank texture named by it.</summary>
		public static Object Load(string path) { return Load(path, typeof(Texture2D)); }

		public static Object Load(string path, Type type)
		{
			GameObject prefab;
			if (Host.prefabs.TryGetValue(path, out prefab)) return prefab;
			if (type == typeof(GameObject)) return null;
			Object asset = (Object)Activator.CreateInstance(type);
			asset.name = path;
			return asset;
		}

		public static T Load<T>(string path) where T : Object { return Load(path, typeof(T)) as T; }
	}

	/// <summary>Kept in the file playerprefs.txt of the folder UNITY_PREFS_DIR (else the working folder).</summary>
	public static class PlayerPrefs
	{
		private static Dictionary<string, string> values;
		private static string loadedFrom;

		private static string FilePath
		{
			get
			{
				string dir = Environment.GetEnvironmentVariable("UNITY_PREFS_DIR");
				return Path.Combine(string.IsNullOrEmpty(dir) ? "." : dir, "playerprefs.txt");
			}
		}

		private static Dictionary<string, string> Values
		{
			get
			{
				string path = FilePath;
				if (values == null || loadedFrom != path)
				{
					values = new Dictionary<string, string>();
					loadedFrom = path;
					if (File.Exists(path))
						foreach (string line in File.ReadAllLines(path))
						{
							int tab = line.IndexOf('\t');
							if (tab > 0) values[line.Substring(0, tab)] = Unescape(line.Substring(tab + 1));
						}
				}
				return values;
			}
		}

		public static int GetInt(string key) { int v; return int.TryParse(GetString(key), out v) ? v : 0; }
		public static void SetInt(string key, int value) { SetString(key, value.ToString()); }
		public static string GetString(string key) { string v; return Values.TryGetValue(key, out v) ? v : string.Empty; }

		public static void SetString(string key, string value)
		{
			Values[key] = value;
			StringBuilder text = new StringBuilder();
			foreach (KeyValuePair<string, string> pair in values)
				text.Append(pair.Key).Append('\t').Append(pair.Value.Replace("\\", "\\\\").Replace("\n", "\\n")).Append('\n');
			Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(loadedFrom)));
			File.WriteAllText(loadedFrom, text.ToString());
		}

		private static string Unescape(string s)
		{
			StringBuilder result = new StringBuilder();
			for (int i = 0; i < s.Length; i++)
			{
				if (s[i] == '\\' && i + 1 < s.Length) { i++; result.Append(s[i] == 'n' ? '\n' : s[i]); }
				else result.Append(s[i]);
			}
			return result.ToString();
		}
	}

	/// <summary>A real HTTP GET; the proxy named by http_proxy, if any, carries it.</summary>
	public class WWW
	{
		private readonly Task task;
		public string error;
		public string text = string.Empty;

		public WWW(string url)
		{
			task = Task.Run(async () =>
			{
				string proxy = Environment.GetEnvironmentVariable("http_proxy") ?? Environment.GetEnvironmentVariable("HTTP_PROXY");
				HttpClientHandler handler = new HttpClientHandler();
				handler.UseProxy = !string.IsNullOrEmpty(proxy);
				if (handler.UseProxy) handler.Proxy = new WebProxy(proxy);
				try
				{
					using (HttpClient client = new HttpClient(handler))
					{
						client.Timeout = TimeSpan.FromSeconds(5);
						HttpResponseMessage reply = await client.GetAsync(url);
						text = await reply.Content.ReadAsStringAsync();
						if (!reply.IsSuccessStatusCode) error = ((int)reply.StatusCode) + " " + reply.ReasonPhrase;
					}
				}
				catch (Exception e) { error = e.Message; }
			});
		}

		internal void WaitDone() { task.Wait(); }
	}
}

namespace UnityEngine.SceneManagement
{
	public struct Scene
	{
		public string name;
	}

	public static class SceneManager
	{
		public static Scene GetActiveScene() { return new Scene { name = Host.SceneName }; }
	}
}

namespace UnityStandardAssets.CrossPlatformInput
{
	/// <summary>Hands on to Input: the stand-in has no touch controls.</summary>
	public static class CrossPlatformInputManager
	{
		public static float GetAxisRaw(string name) { return UnityEngine.Input.GetAxisRaw(name); }
		public static bool GetButtonUp(string name) { return UnityEngine.Input.GetButtonUp(name); }
	}
}
