/*
 * Picks a property presenter factory by the descriptor's control id, and hands back the one group
 * presenter it was given for every group.
 */
namespace PrideZa.PropertyGrid.Presentation
{
	using System;
	using System.Collections.Generic;
	using PrideZa.PropertyGrid.Common;
	using PrideZa.PropertyGrid.Presentation.Groups;
	using PrideZa.PropertyGrid.Presentation.Properties;
	using PrideZa.PropertyGrid.Utils;

	internal class PresenterBuilder : IPresenterBuilder
	{
		private readonly Dictionary<string, Func<IPropertyPresenter>> _factories = new Dictionary<string, Func<IPropertyPresenter>>();

		private readonly IGroupPresenter _groupPresenter;

		public PresenterBuilder(IGroupPresenter groupPresenter)
		{
			_groupPresenter = groupPresenter;
		}

		/// <summary>
		/// Looks up the factory under descriptor.ControlId and calls it, so each call gets whatever
		/// that factory returns. An id with no factory throws ArgumentException rather than
		/// returning null.
		/// </summary>
		public IPropertyPresenter Create(Property property, PropertyDescriptor descriptor)
		{
			if (_factories.TryGetValue(descriptor.ControlId, out var factory))
			{
				return factory();
			}

			throw new ArgumentException();
		}

		/// <summary>
		/// Both arguments are ignored, so every group shares the same presenter instance.
		/// </summary>
		public IGroupPresenter Create(Group group, GroupDescriptor descriptor)
		{
			return _groupPresenter;
		}
	}
}
