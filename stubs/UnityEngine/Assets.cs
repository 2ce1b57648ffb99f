// Stand-in for the Unity engine's assets: Texture, Texture2D, RenderTexture, Material, AudioClip, Font, Shader, TextAsset, AssetBundle (blank placeholders; a TextAsset holds its file's contents; a bundle's assets are placeholders).
using System;
using System.Text;

namespace UnityEngine
{
	public class Texture : Object
	{
		internal int m_width = 2, m_height = 2;
		public int width { get { return m_width; } set { m_width = value; } }
		public int height { get { return m_height; } set { m_height = value; } }
	}

	public class Texture2D : Texture
	{
		internal Texture2D() { }
		public Texture2D(int width, int height) { m_width = width; m_height = height; }
	}

	public class RenderTexture : Texture { }

	public class Material : Object
	{
		public Texture mainTexture { get; set; }
	}

	public sealed class AudioClip : Object
	{
	}

	public sealed class Font : Object { }

	public sealed class Shader : Object { }

	public class TextAsset : Object
	{
		internal byte[] m_bytes = new byte[0];
		public string text { get { return new UTF8Encoding(false).GetString(m_bytes).TrimStart('\uFEFF'); } }
		public byte[] bytes { get { return m_bytes; } }
		public override string ToString() { return text; }
	}

	public sealed class AssetBundle : Object
	{
		/// <summary>A bundle's assets are missing art: the blank placeholder listed as "AssetBundles/BUNDLE/ASSET" in placeholders.tsv, else none.</summary>
		public Object LoadAsset(string name) { return Resources.Load("AssetBundles/" + this.name + "/" + name); }
	}
}
