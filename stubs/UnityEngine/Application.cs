// Stand-in for the Unity engine's application services: level loading, URLs, screenshots (a blank
// PNG of the screen's size, as the renderer is not rebuilt), PlayerPrefs kept in a file under
// persistentDataPath, logging, and textures read and written as PNG through BigGustave.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using BigGustave;

namespace UnityEngine
{
	public static class Application
	{
		public static int loadedLevel;
		public static string persistentDataPath = Path.Combine (Path.GetTempPath (), "game-persistent");

		// At the end of the frame every object not kept by DontDestroyOnLoad goes.
		public static void LoadLevel (int index) { Engine.levelToLoad = index; }
		public static void OpenURL (string url) { Engine.openedUrls.Add (url); }
		public static void CaptureScreenshot (string filename) { Engine.screenshots.Add (filename); }
	}

	public static class PlayerPrefs
	{
		internal static Dictionary<string, int> values;

		static string file => Path.Combine (Application.persistentDataPath, "PlayerPrefs.txt");

		static Dictionary<string, int> Values => values ??= File.Exists (file)
			? File.ReadAllLines (file).Select (l => l.Split ('\t')).ToDictionary (p => p[0], p => int.Parse (p[1]))
			: new Dictionary<string, int> ();

		public static void SetInt (string key, int value) { Values[key] = value; }
		public static int GetInt (string key, int defaultValue = 0) => Values.TryGetValue (key, out int v) ? v : defaultValue;
		public static bool HasKey (string key) => Values.ContainsKey (key);
		public static void DeleteAll () { Values.Clear (); }

		public static void Save ()
		{
			Directory.CreateDirectory (Application.persistentDataPath);
			File.WriteAllLines (file, Values.Select (p => p.Key + "\t" + p.Value));
		}
	}

	public static class Debug
	{
		public static void Log (object message) { Console.WriteLine (message); }

		public static void LogError (object message)
		{
			Engine.errors.Add (message?.ToString ());
			Console.Error.WriteLine (message);
		}
	}

	public enum TextureFormat { RGB24 }

	public class Texture2D : Object
	{
		public int width, height;
		internal Pixel[] pixels;

		public Texture2D (int width, int height, TextureFormat format = TextureFormat.RGB24, bool mipmap = false)
		{
			this.width = width;
			this.height = height;
			pixels = new Pixel[width * height];
		}

		public byte[] EncodeToPNG ()
		{
			PngBuilder png = PngBuilder.Create (width, height, false);
			for (int y = 0; y < height; y++)
				for (int x = 0; x < width; x++)
					png.SetPixel (pixels[y * width + x], x, y);
			return png.Save ();
		}
	}

	public class WWW
	{
		readonly string url;
		public WWW (string url) { this.url = url; }
		public bool isDone => true;

		// A PNG file read into the texture, which takes its size; a missing file leaves it as it is.
		public void LoadImageIntoTexture (Texture2D tex)
		{
			string path = url.StartsWith ("file://") ? url.Substring (7) : url;
			if (!File.Exists (path))
				return;
			Png png = Png.Open (File.ReadAllBytes (path), (IChunkVisitor)null);
			tex.width = png.Width;
			tex.height = png.Height;
			tex.pixels = new Pixel[png.Width * png.Height];
			for (int y = 0; y < png.Height; y++)
				for (int x = 0; x < png.Width; x++)
					tex.pixels[y * png.Width + x] = png.GetPixel (x, y);
		}
	}
}
