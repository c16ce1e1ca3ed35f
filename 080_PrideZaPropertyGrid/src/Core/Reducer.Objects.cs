using System.Collections.Generic;

namespace PrideZa.PropertyGrid.Core;

internal partial class Reducer
{
	/// <summary>
	/// The same selection: the same instances in the same order.
	/// </summary>
	private static bool AreObjectsEqual(IReadOnlyList<object> objects, IReadOnlyList<object> other)
	{
		if (objects.Count != other.Count)
		{
			return false;
		}

		for (var i = 0; i < objects.Count; i++)
		{
			if (!ReferenceEquals(objects[i], other[i]))
			{
				return false;
			}
		}

		return true;
	}
}
