// Stands in for Prism.Regions.IRegionManager of Prism.Wpf: the named regions of a shell and the
// views registered into them (a view type per region name, made when the region is shown).
using System;
using System.Collections.Generic;

namespace Prism.Regions
{
	public interface IRegionManager
	{
		IRegionManager RegisterViewWithRegion(string regionName, Type viewType);

		IEnumerable<Type> GetViewTypes(string regionName);
	}

	/// <summary>A region manager keeping the view types registered per region.</summary>
	public class RegionManager : IRegionManager
	{
		private readonly Dictionary<string, List<Type>> views = new Dictionary<string, List<Type>>();

		public IRegionManager RegisterViewWithRegion(string regionName, Type viewType)
		{
			if (!views.TryGetValue(regionName, out List<Type> list))
			{
				views[regionName] = list = new List<Type>();
			}
			list.Add(viewType);
			return this;
		}

		public IEnumerable<Type> GetViewTypes(string regionName)
		{
			return views.TryGetValue(regionName, out List<Type> list) ? list.ToArray() : new Type[0];
		}
	}
}
