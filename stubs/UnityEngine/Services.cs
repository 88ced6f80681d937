// Stand-in for the engine's services (UnityEngine): time, input set by the host, a portrait screen,
// PlayerPrefs in a plain text file, the application, web requests and editor gizmos (which draw nothing).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Http;

namespace UnityEngine
{
	public static class Time
	{
		public static float deltaTime, time, timeSinceLevelLoad;
		public static float timeScale = 1;
	}

	public enum KeyCode
	{
		Escape,
		LeftShift
	}

	public static class Input
	{
		//set by the host: keys and buttons held, keys pressed this frame (cleared after it), the pointer in pixels
		public static readonly HashSet<string> held = new HashSet<string>(), down = new HashSet<string>();
		public static Vector3 mousePosition;

		public static bool GetKeyDown(KeyCode key) => down.Contains(key.ToString());

		public static bool GetKeyDown(string name) => down.Contains(name);

		public static bool GetKey(KeyCode key) => held.Contains(key.ToString());

		public static bool GetButton(string buttonName) => held.Contains(buttonName);
	}

	public enum ScreenOrientation
	{
		Portrait
	}

	public static class Screen
	{
		public static int width = 480, height = 800;
		public static ScreenOrientation orientation;
	}

	public static class PlayerPrefs
	{
		//one "key<TAB>value" a line; a host or a test may point it elsewhere
		public static string path = Environment.GetEnvironmentVariable("PLAYERPREFS") ?? Path.Combine(Path.GetTempPath(), "night-survival-prefs.txt");

		private static Dictionary<string, string> Read()
		{
			return File.Exists(path) ? File.ReadAllLines(path).Select(line => line.Split('\t', 2)).ToDictionary(pair => pair[0], pair => pair[1]) : new Dictionary<string, string>();
		}

		public static string GetString(string key) => Read().GetValueOrDefault(key, "");

		public static int GetInt(string key) => int.TryParse(GetString(key), out int value) ? value : 0;

		public static void SetString(string key, string value)
		{
			Dictionary<string, string> prefs = Read();
			prefs[key] = value;
			File.WriteAllLines(path, prefs.Select(pair => pair.Key + "\t" + pair.Value));
		}

		public static void SetInt(string key, int value) => SetString(key, value.ToString());

		public static void DeleteAll() => File.Delete(path);
	}

	public static class Application
	{
		//the level is built anew before the next frame
		public static void LoadLevel(string name) => Engine.level = name;

		public static void Quit() => Engine.quit = true;

		//no browser here: the address is printed
		public static void OpenURL(string url) => Console.WriteLine("open: " + url);
	}

	public class WaitForSeconds
	{
		internal float seconds;

		public WaitForSeconds(float seconds)
		{
			this.seconds = seconds;
		}
	}

	//a plain HTTP GET, done before the constructor returns
	public class WWW
	{
		private static readonly HttpClient client = new HttpClient { Timeout = TimeSpan.FromSeconds(10) };

		public string text = "", error = "";

		public WWW(string url)
		{
			try
			{
				HttpResponseMessage response = client.Send(new HttpRequestMessage(HttpMethod.Get, url));
				text = response.Content.ReadAsStringAsync().Result;
				if (!response.IsSuccessStatusCode)
					error = (int)response.StatusCode + " " + response.ReasonPhrase;
			}
			catch (Exception e)
			{
				error = e.Message;
			}
		}

		public static string EscapeURL(string s) => Uri.EscapeDataString(s);
	}

	public static class Gizmos
	{
		public static Color color;

		public static void DrawWireSphere(Vector3 center, float radius)
		{
		}
	}
}
