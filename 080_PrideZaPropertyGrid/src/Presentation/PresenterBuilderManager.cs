/*
 * Chains several presenter builders and asks them in priority order, highest first. Register keeps
 * the list sorted after each addition. Both Create methods return the first non-null presenter and
 * throw when none of the builders gives one.
 */
namespace PrideZa.PropertyGrid.Presentation
{
	using System;
	using System.Collections.Generic;
	using PrideZa.PropertyGrid.Common;
	using PrideZa.PropertyGrid.Presentation.Groups;
	using PrideZa.PropertyGrid.Presentation.Properties;
	using PrideZa.PropertyGrid.Utils;

	internal class PresenterBuilderManager : IPresenterBuilder
	{
		private readonly List<(int priority, IPresenterBuilder presenterFactory)> _presenterBuilders = new();

		/// <summary>
		/// The list is sorted again after each add, so lookups never have to sort. List.Sort is not
		/// stable, so builders with equal priority have no guaranteed order between them.
		/// </summary>
		public void Register(IPresenterBuilder presenterBuilder, int priority)
		{
			Ensure.NotNull(presenterBuilder, nameof(presenterBuilder));

			_presenterBuilders.Add((priority, presenterBuilder));
			// The comparison is reversed, so priority 10 sorts before priority 5 and is asked
			// first.
			_presenterBuilders.Sort((x, y) => y.priority.CompareTo(x.priority));
		}

		/// <summary>
		/// An exception thrown by a builder ends the search at once. Only a null result moves on to
		/// the next builder.
		/// </summary>
		public IPropertyPresenter Create(Property property, PropertyDescriptor descriptor)
		{
			Ensure.NotNull(property, nameof(property));
			Ensure.NotNull(descriptor, nameof(descriptor));

			foreach (var factory in _presenterBuilders)
			{
				var presenter = factory.presenterFactory.Create(property, descriptor);
				if (presenter is not null)
				{
					return presenter;
				}
			}

			throw new ArgumentException($"No presenter found for property '{property}'.");
		}

		/// <summary>
		/// Unlike the property overload, descriptor is not null-checked here and is passed straight
		/// to each builder.
		/// </summary>
		public IGroupPresenter Create(Group group, GroupDescriptor descriptor)
		{
			Ensure.NotNull(group, nameof(group));

			foreach (var factory in _presenterBuilders)
			{
				var presenter = factory.presenterFactory.Create(group, descriptor);
				if (presenter is not null)
				{
					return presenter;
				}
			}

			throw new ArgumentException($"No presenter found for grou '{group}'.");
		}
	}
}
