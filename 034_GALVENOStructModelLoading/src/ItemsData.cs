/*
 * Plain data holders that group values per model item, then per load case, as lists of value
 * records. Each record carries a replace flag and a name. Subclasses add either a list of
 * (position, value) points or a parabola given by begin, span and end pairs plus an item length.
 */
using GALVENO.DataModel;
using GALVENO.Geometry3D;
using SyneLin.OpenModel.Loading;
using System;
using System.Collections.Generic;

namespace GALVENO.StructModel.Loading
{
	internal class UserForcesItemData
	{
		internal IModelItem item;
		internal IList<UserForcesItemLcData> lcs;//ItemValueData <lc, stuff>

	}

	internal class UserForcesItemLcData
	{
		internal ILoadCase lc;
		internal IList<ItemValueData> listData;
	}

	public class ItemValueData
	{
		internal bool replace;
		internal ItemName valueName;
	}
	public class ItemValueDataPolygon: ItemValueData
	{
		//position, value
		public IList<Tuple<double, double>> values;

	}
	internal class ItemValueDataParabola : ItemValueData
	{

		internal KeyValuePair<double, double> BeginValue;
		internal KeyValuePair<double, double> EndValue;
		internal KeyValuePair<double, double> SpanValue;
		internal double LenghtItem;
	}

}
