// Stand-in for the engine's LayerMask: a bit mask of layers, and the layer names.
// Layer names are project settings: built-in names keep their numbers, any other name gets the next free user layer (8 and up) when first asked for.
using System.Collections.Generic;

namespace UnityEngine
{
	public struct LayerMask
	{
		static readonly List<string> s_names = new List<string> { "Default", "TransparentFX", "Ignore Raycast", null, "Water", "UI", null, null };

		public int value;

		public static implicit operator LayerMask(int intVal)
		{
			return new LayerMask { value = intVal };
		}

		public static int NameToLayer(string layerName)
		{
			if (string.IsNullOrEmpty(layerName))
				return -1;
			int i = s_names.IndexOf(layerName);
			if (i >= 0)
				return i;
			if (s_names.Count >= 32)
				return -1;
			s_names.Add(layerName);
			return s_names.Count - 1;
		}

		public static string LayerToName(int layer)
		{
			return layer >= 0 && layer < s_names.Count ? s_names[layer] ?? string.Empty : string.Empty;
		}
	}
}
