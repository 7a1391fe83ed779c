using UnityEngine;
using System.IO;
using System.Collections.Generic;

/// <summary>
/// Portraits of the characters, kept as pictures in the app's data folder (name_id.png) and handed
/// out as materials for the slot icons.
/// </summary>
public class PhotoShop
{
	static PhotoShop s_instance;
	public static PhotoShop Instance
	{
		get
		{
			if (s_instance == null)
				s_instance = new PhotoShop();
			return s_instance;
		}
	}

	Dictionary<string, Material> m_images = new Dictionary<string, Material>();

	// The portrait saved for this character, null when there is none.
	public Material getImageFromFile(string name, int id)
	{
		string key = string.Format("{0}_{1}", name, id);
		Material mat;
		if (m_images.TryGetValue(key, out mat))
			return mat;

		string path = Path.Combine(Application.persistentDataPath, key + ".png");
		if (!File.Exists(path))
			return null;

		Texture2D texture = new Texture2D();
		texture.name = path;
		mat = new Material(Shader.Find("Unlit/Transparent Colored"));
		mat.mainTexture = texture;
		m_images.Add(key, mat);
		return mat;
	}
}
