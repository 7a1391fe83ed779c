// Stand-in for the engine's SerializeField: marks a private field the editor saves; no effect here.
using System;

namespace UnityEngine
{
	public sealed class SerializeField : Attribute
	{
	}
}
