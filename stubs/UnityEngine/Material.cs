// Stand-in for the engine's Material: surface settings for rendering; holds its shader and named values.
using System.Collections.Generic;

namespace UnityEngine
{
	public class Material : Object
	{
		readonly Dictionary<string, object> m_values = new Dictionary<string, object>();

		public Shader shader;
		public int renderQueue = -1;
		public Vector2 mainTextureScale = new Vector2(1f, 1f);

		public Material(Shader shader)
		{
			this.shader = shader;
			name = shader != null ? shader.name : string.Empty;
		}

		public Material(Material source)
		{
			shader = source.shader;
			renderQueue = source.renderQueue;
			mainTextureScale = source.mainTextureScale;
			m_values = new Dictionary<string, object>(source.m_values);
			name = source.name;
		}

		public Texture mainTexture
		{
			get { return GetTexture("_MainTex"); }
			set { SetTexture("_MainTex", value); }
		}

		public void SetTexture(string propertyName, Texture texture)
		{
			m_values[propertyName] = texture;
		}

		/// <summary>
		/// GetTexture is private here, while Unity's is public. No getter reads back values stored
		/// by SetColor or SetFloat, unlike Unity's GetColor and GetFloat.
		/// </summary>
		Texture GetTexture(string propertyName)
		{
			object v;
			return m_values.TryGetValue(propertyName, out v) ? v as Texture : null;
		}

		public void SetColor(string propertyName, Color color)
		{
			m_values[propertyName] = color;
		}

		public void SetFloat(string propertyName, float value)
		{
			m_values[propertyName] = value;
		}
	}
}
