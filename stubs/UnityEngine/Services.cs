// Stand-in for the Unity engine (UnityEngine): Time, Debug, Resources, Application, Screen, Input, PlayerPrefs, AudioListener, Social; renders nothing.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public static class Time
	{
		internal static double _time, _fixedTime;
		internal static float _deltaTime;
		internal static int _frameCount;

		public static float deltaTime { get { return _deltaTime; } }
		public static float time { get { return (float)_time; } }
		public static float fixedTime { get { return (float)_fixedTime; } }
		public static int frameCount { get { return _frameCount; } }
	}

	public static class Debug
	{
		public static void Log(object message)
		{
			Write(message, "");
		}

		public static void LogError(object message)
		{
			Write(message, "Error: ");
		}

		static void Write(object message, string prefix)
		{
			string line = message == null ? "Null" : message.ToString();
			EngineHost.log.Add(line);
			Console.WriteLine(prefix + line);
		}
	}

	public static class Resources
	{
		internal static Dictionary<string, Texture> _loaded = new Dictionary<string, Texture>();

		/// <summary>
		/// Gives a Texture for every path, creating it on the first request and returning that same
		/// one afterwards, where Unity returns null for a path with no asset.
		/// </summary>
		public static Object Load(string path)
		{
			Texture t;
			if (!_loaded.TryGetValue(path, out t)) _loaded[path] = t = new Texture(path);
			return t;
		}

		public static void UnloadUnusedAssets()
		{
		}
	}

	public static class Application
	{
		internal static SystemLanguage _language = SystemLanguage.English;

		public static SystemLanguage systemLanguage { get { return _language; } }

		public static void LoadLevelAsync(string name)
		{
			EngineHost.RequestLevel(name, false);
		}

		public static void LoadLevelAdditiveAsync(string name)
		{
			EngineHost.RequestLevel(name, true);
		}

		public static void OpenURL(string url)
		{
			EngineHost.openedUrls.Add(url);
			Debug.Log("OpenURL " + url);
		}

		public static void Quit()
		{
			EngineHost.quitRequested = true;
			Debug.Log("Application.Quit");
		}
	}

	public static class Screen
	{
		internal static int _width = 1024, _height = 768;

		public static int width { get { return _width; } }
		public static int height { get { return _height; } }
	}

	public static class Input
	{
		internal static Touch[] _touches = new Touch[0];
		internal static float _scroll;
		internal static Vector3 _mousePosition;

		public static int touchCount { get { return _touches.Length; } }
		public static Touch[] touches { get { return (Touch[])_touches.Clone(); } }
		public static Vector3 mousePosition { get { return _mousePosition; } }

		public static float GetAxis(string axisName)
		{
			return axisName == "Mouse ScrollWheel" ? _scroll : 0f;
		}
	}

	public static class PlayerPrefs
	{
		internal static Dictionary<string, object> _values = new Dictionary<string, object>();

		static T Get<T>(string key, T defaultValue)
		{
			object v;
			return _values.TryGetValue(key, out v) && v is T ? (T)v : defaultValue;
		}

		public static int GetInt(string key) { return Get(key, 0); }
		public static int GetInt(string key, int defaultValue) { return Get(key, defaultValue); }
		public static void SetInt(string key, int value) { _values[key] = value; }
		public static float GetFloat(string key) { return Get(key, 0f); }
		public static float GetFloat(string key, float defaultValue) { return Get(key, defaultValue); }
		public static void SetFloat(string key, float value) { _values[key] = value; }
		public static string GetString(string key) { return Get(key, ""); }
		public static string GetString(string key, string defaultValue) { return Get(key, defaultValue); }
		public static void SetString(string key, string value) { _values[key] = value; }
		public static bool HasKey(string key) { return _values.ContainsKey(key); }
		public static void DeleteKey(string key) { _values.Remove(key); }
		public static void DeleteAll() { _values.Clear(); }
		/// <summary>
		/// Nothing is written anywhere in this stub; values live only in memory until
		/// EngineHost.Reset clears them, where Unity stores them on disk.
		/// </summary>
		public static void Save() { }
	}

	public static class AudioListener
	{
		public static float volume = 1f;
	}

	public static class Social
	{
		public static void ShowAchievementsUI()
		{
			Debug.Log("Social.ShowAchievementsUI: no platform here");
		}

		public static void ShowLeaderboardUI()
		{
			Debug.Log("Social.ShowLeaderboardUI: no platform here");
		}
	}
}
