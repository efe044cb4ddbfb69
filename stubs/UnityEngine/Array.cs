// Stand-in for the Unity engine: UnityScript's dynamic Array, as the converted scripts use it.
using System.Collections.Generic;

namespace UnityScript.Lang
{
	public class Array
	{
		private readonly List<object> items = new List<object>();

		public int length { get { return items.Count; } }

		// Writing at or past the end grows the array, as UnityScript's Array does.
		public object this[int index]
		{
			get { return items[index]; }
			set
			{
				while (items.Count <= index) items.Add(null);
				items[index] = value;
			}
		}
	}
}
