// Stand-in of Unity's asset types (UnityEngine): TextAsset, Texture/Texture2D, AudioClip, Font, ScriptableObject.
// No art exists: textures and clips are blank placeholders that keep their sizes.
using System.Text;

namespace UnityEngine
{
	public class TextAsset : Object
	{
		readonly byte[] data;
		internal TextAsset(byte[] data) { this.data = data; }
		public byte[] bytes { get { return data; } }
		// Decoded as UTF-8, without a byte order mark.
		public string text { get { return Encoding.UTF8.GetString(data).TrimStart('\uFEFF'); } }
	}

	public class Texture : Object
	{
		public int width { get; internal set; } = 4;
		public int height { get; internal set; } = 4;
	}

	public class Texture2D : Texture
	{
		Color[] pixels;
		public Texture2D(int width, int height) : this(width, height, TextureFormat.ARGB32, false) { }
		public Texture2D(int width, int height, TextureFormat format, bool mipmap)
		{
			this.width = width;
			this.height = height;
		}

		// Image bytes are not decoded; a PNG header gives the size.
		internal void LoadImage(byte[] data)
		{
			if (data.Length >= 24 && data[1] == 'P' && data[2] == 'N' && data[3] == 'G')
			{
				width = data[16] << 24 | data[17] << 16 | data[18] << 8 | data[19];
				height = data[20] << 24 | data[21] << 16 | data[22] << 8 | data[23];
			}
			pixels = null;
		}
		public Color[] GetPixels() { return pixels ?? new Color[width * height]; }
		public void SetPixels(Color[] colors) { pixels = (Color[])colors.Clone(); }
		public void Apply() { }
	}

	public sealed class AudioClip : Object
	{
		public float length { get; internal set; }
	}

	public sealed class Font : Object { }

	public class ScriptableObject : Object { }

	public enum TextureFormat { RGB24 = 3, ARGB32 = 5 }
	public enum FontStyle { Normal, Bold, Italic, BoldAndItalic }
}
