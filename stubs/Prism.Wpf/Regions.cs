// Stands in for Prism.Regions.IRegionManager of Prism.Wpf: the named regions of a shell and the
// views registered into them (a view type per region name, made when the region is shown); a
// region's views and the behaviour attached to a region (RegionBehavior: OnAttach on Attach).
using System;
using System.Collections.Generic;
using System.Collections.Specialized;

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

	/// <summary>The views of a region, telling when views are added or removed.</summary>
	public interface IViewsCollection : IEnumerable<object>, INotifyCollectionChanged
	{
	}

	public interface IRegion
	{
		IViewsCollection Views { get; }
	}

	public interface IRegionBehavior
	{
		IRegion Region { get; set; }

		void Attach();
	}

	/// <summary>A behaviour of one region: set its Region, then Attach (once).</summary>
	public abstract class RegionBehavior : IRegionBehavior
	{
		private IRegion region;

		public IRegion Region
		{
			get => region;
			set
			{
				if (IsAttached)
				{
					throw new InvalidOperationException("The behavior is attached already.");
				}
				region = value;
			}
		}

		public bool IsAttached { get; private set; }

		public void Attach()
		{
			if (region == null)
			{
				throw new InvalidOperationException("The behavior has no region.");
			}
			IsAttached = true;
			OnAttach();
		}

		protected abstract void OnAttach();
	}
}
