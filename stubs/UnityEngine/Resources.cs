// Stand-in for the Unity engine, not Unity itself: textures, sprites, skins and clips loaded from
// the Resources folder beside the assembly (a PNG gives its width and height; nothing is drawn).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
	public class Texture : Object
	{
		public int width, height;
	}

	public class Texture2D : Texture { }

	public class Sprite : Object
	{
		public Texture2D texture;
	}

	public class GUIStyleState
	{
		public Texture2D background;
		public Color textColor;
	}

	public class GUIStyle
	{
		public GUIStyleState normal = new GUIStyleState(), active = new GUIStyleState();
		public int fontSize;
	}

	public class GUISkin : Object
	{
		public GUIStyle button = new GUIStyle(), label = new GUIStyle();
	}

	public static class Resources
	{
		internal static readonly Dictionary<string, Object> cache = new Dictionary<string, Object>();

		public static T Load<T>(string path) where T : Object { return (T)Load(path, typeof(T)); }

		// Finds Resources/<path>.* and returns the same asset on every load; null when none.
		public static Object Load(string path, Type type)
		{
			string key = type.Name + ":" + path;
			if (cache.TryGetValue(key, out Object asset)) return asset;
			string dir = Path.Combine(AppContext.BaseDirectory, "Resources", Path.GetDirectoryName(path));
			string file = Directory.Exists(dir) ? Directory.GetFiles(dir, Path.GetFileName(path) + ".*").FirstOrDefault() : null;
			if (file == null) return null;
			asset = type == typeof(AudioClip) ? new AudioClip() : Art(file, type);
			if (asset != null) asset.name = Path.GetFileName(path);
			return cache[key] = asset;
		}

		static Object Art(string file, Type type)
		{
			byte[] png = File.ReadAllBytes(file);
			if (png.Length < 24) return null;
			Texture2D texture = new Texture2D { width = BigEndian(png, 16), height = BigEndian(png, 20) };
			if (type == typeof(Sprite)) return new Sprite { texture = texture };
			if (type != typeof(GUISkin)) return texture;
			GUISkin skin = new GUISkin();
			foreach (GUIStyle style in new[] { skin.button, skin.label })
			{
				style.normal.background = texture;
				style.active.background = texture;
			}
			return skin;
		}

		static int BigEndian(byte[] b, int at) { return b[at] << 24 | b[at + 1] << 16 | b[at + 2] << 8 | b[at + 3]; }
	}
}
