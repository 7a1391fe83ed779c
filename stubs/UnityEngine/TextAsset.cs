// Stand-in for the engine's TextAsset: a text or binary data file loaded by Resources.
using System.Text;

namespace UnityEngine
{
	public class TextAsset : Object
	{
		readonly byte[] m_bytes;

		internal TextAsset(string name, byte[] bytes)
		{
			this.name = name;
			m_bytes = bytes;
		}

		public byte[] bytes
		{
			get { return m_bytes; }
		}

		// The engine gives the file's text.
		public override string ToString()
		{
			return Encoding.UTF8.GetString(m_bytes);
		}
	}
}
