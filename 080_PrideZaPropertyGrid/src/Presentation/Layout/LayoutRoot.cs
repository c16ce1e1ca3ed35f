namespace PrideZa.PropertyGrid.Presentation.Layout
{
	using System.Collections.Generic;
	using System.Linq;
	using PrideZa.PropertyGrid.Common;
	using PrideZa.PropertyGrid.Core;

	/// <summary>
	/// The groups and properties of the grid as they are shown: top groups in order, each with its
	/// properties and subgroups in order.
	/// </summary>
	public sealed class LayoutRoot
	{
		public LayoutRoot(IReadOnlyList<LayoutGroup> groups)
		{
			Groups = groups;
		}

		public IReadOnlyList<LayoutGroup> Groups { get; }
	}

	public abstract class LayoutItem
	{
		protected LayoutItem(SortingKey sortingKey)
		{
			SortingKey = sortingKey;
		}

		public SortingKey SortingKey { get; }
	}

	public sealed class LayoutProperty : LayoutItem
	{
		public LayoutProperty(Property property, SortingKey sortingKey)
			: base(sortingKey)
		{
			Property = property;
		}

		public Property Property { get; }
	}

	public sealed class LayoutGroup : LayoutItem
	{
		public LayoutGroup(Group group, SortingKey sortingKey, IReadOnlyList<LayoutItem> items)
			: base(sortingKey)
		{
			Group = group;
			Items = items;
		}

		public Group Group { get; }

		/// <summary>
		/// Properties and subgroups, ordered by their sorting keys.
		/// </summary>
		public IReadOnlyList<LayoutItem> Items { get; }
	}

	/// <summary>
	/// Builds the layout from the descriptors: every property goes into its group, every group into
	/// its parent; items are ordered by the primary key of their sorting key, then by the secondary
	/// one, a missing key after the given ones.
	/// </summary>
	internal static class LayoutBuilder
	{
		internal static LayoutRoot Build(IConnector connector, IReadOnlyCollection<Property> properties)
		{
			var children = new Dictionary<Group, List<LayoutItem>>();
			var groups = new HashSet<Group>();

			foreach (var property in properties)
			{
				var descriptor = connector.GetDescriptor(property);
				var group = descriptor.Group ?? Group.NoGroup;
				Add(children, group, new LayoutProperty(property, descriptor.SortingKey));

				// The groups above hold this group, even when no property sits in them directly.
				for (var current = group; current != null; current = current.Parent)
				{
					groups.Add(current);
				}
			}

			var roots = new List<Group>();
			foreach (var group in groups)
			{
				if (group.Parent == null)
				{
					roots.Add(group);
				}
				else
				{
					// The subgroup is added as a placeholder and built below.
					Add(children, group.Parent, new LayoutGroup(group, connector.GetDescriptor(group).SortingKey, null));
				}
			}

			var top = roots
				.Select(x => BuildGroup(connector, children, x, connector.GetDescriptor(x).SortingKey))
				.OrderBy(x => x.SortingKey, SortingKeyComparer.Instance)
				.ToList();

			return new LayoutRoot(top);
		}

		private static LayoutGroup BuildGroup(IConnector connector, Dictionary<Group, List<LayoutItem>> children, Group group, SortingKey sortingKey)
		{
			var items = children.TryGetValue(group, out var list) ? list : new List<LayoutItem>();

			var built = items
				.Select(x => x is LayoutGroup subgroup ? BuildGroup(connector, children, subgroup.Group, subgroup.SortingKey) : x)
				.OrderBy(x => x.SortingKey, SortingKeyComparer.Instance)
				.ToList();

			return new LayoutGroup(group, sortingKey, built);
		}

		private static void Add(Dictionary<Group, List<LayoutItem>> children, Group group, LayoutItem item)
		{
			if (!children.TryGetValue(group, out var list))
			{
				list = new List<LayoutItem>();
				children.Add(group, list);
			}

			list.Add(item);
		}

		private sealed class SortingKeyComparer : IComparer<SortingKey>
		{
			internal static readonly SortingKeyComparer Instance = new SortingKeyComparer();

			public int Compare(SortingKey x, SortingKey y)
			{
				var primary = Compare(x?.Primary, y?.Primary);
				return primary != 0 ? primary : Compare(x?.Secondary, y?.Secondary);
			}

			private static int Compare(int? x, int? y)
			{
				if (x.HasValue && y.HasValue)
				{
					return x.Value.CompareTo(y.Value);
				}

				return x.HasValue ? -1 : (y.HasValue ? 1 : 0);
			}
		}
	}
}
