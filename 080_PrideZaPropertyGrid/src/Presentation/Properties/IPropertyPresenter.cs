namespace PrideZa.PropertyGrid.Presentation.Properties
{
	using System;
	using System.Threading;
	using PrideZa.PropertyGrid.Commands;
	using PrideZa.PropertyGrid.DataFeeds;

	/// <summary>
	/// The presenter of one property, joined to the property through its store.
	/// </summary>
	public interface IPropertyPresenter : IDestroyablePresenter
	{
		void SetStore<T>(IPropertyPresenterStore<T> store);
	}

	/// <summary>
	/// The state of one property as its presenter sees it; actions go back through Dispatch.
	/// </summary>
	public interface IPropertyPresenterStore<T> : IObservable<PropertyPresenterState<T>>
	{
		PropertyPresenterState<T> State { get; }

		IPropertyPresenterActions Actions { get; }

		void Dispatch(object action);
	}

	public interface IPropertyPresenterActions
	{
		IDataFeed<V>? GetDataFeed<V>(DataFeed dataFeed) where V : notnull;

		void InvokeCommand(Command command, object payload, Action<CommandReply> onReply = null, CancellationToken cancellationToken = default);
	}
}
