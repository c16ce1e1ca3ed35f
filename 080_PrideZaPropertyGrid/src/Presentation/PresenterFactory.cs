/*
 * Builds property and group presenters and connects each one to its store. It takes the descriptor
 * from the connector, gets a presenter from the builder, then wraps the connector's store and sets
 * it on the presenter. For properties, the store's value type is only known at runtime from the
 * descriptor, so a generic method is closed over that type through reflection.
 */
namespace PrideZa.PropertyGrid.Presentation
{
	using System.Reflection;
	using PrideZa.PropertyGrid.Common;
	using PrideZa.PropertyGrid.Core;
	using PrideZa.PropertyGrid.Presentation.Groups;
	using PrideZa.PropertyGrid.Presentation.Properties;
	using PrideZa.PropertyGrid.Utils;

	internal class PresenterFactory : IPresenterFactory
	{
		/// <summary>
		/// Looked up once per type. nameof keeps the lookup tied to the method if it is renamed,
		/// and the binding flags match its private instance declaration.
		/// </summary>
		private static readonly MethodInfo _createPropertyPresenterStoreMethod = typeof(PresenterFactory).GetMethod(
			nameof(InitializePropertyPresenterInternal),
			BindingFlags.NonPublic | BindingFlags.Instance);

		private readonly IConnector _connector;

		private readonly IPresenterBuilder _presenterBuilder;

		internal PresenterFactory(IConnector connector, IPresenterBuilder presenterBuilder)
		{
			_connector = connector;
			_presenterBuilder = presenterBuilder;
		}

		public IPropertyPresenter Create(Property property)
		{
			var descriptor = _connector.GetDescriptor(property);
			var presenter = _presenterBuilder.Create(property, descriptor);

			InitializePropertyPresenter(property, descriptor, presenter);

			return presenter;
		}

		public IGroupPresenter Create(Group group)
		{
			var descriptor = _connector.GetDescriptor(group);
			var groupPresenter = _presenterBuilder.Create(group, descriptor);

			var store = new GroupPresenterStore(_connector.GetStore(group));
			groupPresenter.SetStore(store);

			return groupPresenter;
		}

		private void InitializePropertyPresenter(Property property, PropertyDescriptor descriptor, IPropertyPresenter presenter)
		{
			// Closes the generic method over descriptor.PresentedValueType. For example, if that
			// type is int, the call below runs InitializePropertyPresenterInternal<int>.
			// Exceptions thrown inside come back wrapped in TargetInvocationException.
			var method = _createPropertyPresenterStoreMethod!.MakeGenericMethod(descriptor.PresentedValueType);
			method.Invoke(this, new object[] { property, presenter });
		}

		/// <summary>
		/// T must match the value type the connector's store holds for this property, because the
		/// presenter store's state conversion checks that type.
		/// </summary>
		private void InitializePropertyPresenterInternal<T>(Property property, IPropertyPresenter presenter)
		{
			var store = _connector.GetStore<T>(property);
			presenter.SetStore(new Properties.PropertyPresenterStore<T>(store));
		}
	}
}
