/*
 * Adapts typed property actions to the untyped presenter interface, so a presenter can reach data
 * feeds and commands without knowing T.
 */
namespace PrideZa.PropertyGrid.Presentation.Properties
{
	using System;
	using System.Threading;
	using PrideZa.PropertyGrid.Commands;
	using PrideZa.PropertyGrid.Core.Properties;
	using PrideZa.PropertyGrid.DataFeeds;

	internal class PropertyPresenterActions<T> : IPropertyPresenterActions
	{
		private readonly IPropertyActions<T> _actions;

		internal PropertyPresenterActions(IPropertyActions<T> actions)
		{
			_actions = actions;
		}

		/// <summary>
		/// Only passes the call through. The result is null when the underlying actions give none.
		/// </summary>
		public IDataFeed<V>? GetDataFeed<V>(DataFeed dataFeed) where V : notnull
		{
			return _actions.GetDataFeed<V>(dataFeed);
		}

		public void InvokeCommand(Command command, object payload, Action<CommandReply> onReply, CancellationToken cancellationToken)
		{
			_actions.InvokeCommand(command, payload, onReply, cancellationToken);
		}
	}
}
