// Stand-in for the engine's AddComponentMenu: editor menu placement for a script; only recorded.
using System;

namespace UnityEngine
{
	public sealed class AddComponentMenu : Attribute
	{
		public AddComponentMenu(string menuName)
		{
		}
	}
}
