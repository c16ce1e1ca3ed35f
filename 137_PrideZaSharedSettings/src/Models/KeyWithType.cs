using System;
using System.Diagnostics;

namespace PrideZa.SharedSettings.Models
{
	/// <summary>
	/// Key with the class type of potentially serialized object.
	/// </summary>
	[DebuggerDisplay("Key = {Key}, Type = {Type}")]
	public class KeyWithType : IComparable<KeyWithType>
	{
		public Key Key { get; set; }

		public Type Type { get; set; }

		public KeyWithType(Key value, Type type)
		{
			Key = value;
			Type = type;
		}

		/// <summary>
		/// Sorts by the key alone, so two entries whose keys share the same parts collide in a
		/// SortedSet even when their types differ.
		/// </summary>
		public int CompareTo(KeyWithType other)
		{
			if (other == null)
				return 1;
			// Throws if this instance's Key is null.
			return Key.CompareTo(other.Key);
		}
	}
}
