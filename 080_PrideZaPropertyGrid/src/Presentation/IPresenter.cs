namespace PrideZa.PropertyGrid.Presentation
{
	using System;
	using PrideZa.PropertyGrid.Common;
	using PrideZa.PropertyGrid.Presentation.Controls;
	using PrideZa.PropertyGrid.Presentation.Groups;
	using PrideZa.PropertyGrid.Presentation.Layout;
	using PrideZa.PropertyGrid.Presentation.Properties;

	/// <summary>
	/// Something shown in the grid through its control.
	/// </summary>
	public interface IPresenter
	{
		PGContainerItem Control { get; }
	}

	/// <summary>
	/// A presenter that is destroyed when the grid drops it.
	/// </summary>
	public interface IDestroyablePresenter : IPresenter, IDestroyable
	{
	}

	/// <summary>
	/// Makes the presenter of a property or a group; null passes the request to the next builder.
	/// </summary>
	public interface IPresenterBuilder
	{
		IPropertyPresenter Create(Property property, PropertyDescriptor descriptor);

		IGroupPresenter Create(Group group, GroupDescriptor descriptor);
	}

	/// <summary>
	/// Makes presenters joined to the grid's stores.
	/// </summary>
	public interface IPresenterFactory
	{
		IPropertyPresenter Create(Property property);

		IGroupPresenter Create(Group group);
	}

	/// <summary>
	/// What a view of the grid follows: the layout of groups and properties and the factory of their
	/// presenters.
	/// </summary>
	public interface IPropertyGridController : IObservable<LayoutRoot>
	{
		LayoutRoot? CurrentLayout { get; }

		IPresenterFactory PresenterFactory { get; }
	}
}
