using System;
using System.Collections.Generic;

namespace SyneLin.Common.PlugIn
{
	/// <summary>
	/// The pipe a plug-in's client reaches the services of its WS service host through: the call
	/// is made on the service that implements the interface, its answer (or its error) comes back
	/// through a callback.
	/// </summary>
	public interface IWsPipe
	{
		/// <summary>
		/// Calls the service of interface TService; the error of the call goes to onError, else it
		/// is thrown to the caller.
		/// </summary>
		void DoWithResolvedInterface<TService>(Action<TService> action, Action<Exception> onError = null);

		/// <summary>
		/// Calls the service of interface TService and hands its answer to callback.
		/// </summary>
		void DoWithResolvedInterface<TService, TResult>(Func<TService, TResult> function, Action<TResult> callback, Action<Exception> onError = null);
	}

	/// <summary>
	/// A pipe to the services of a host in this process: the modules registered their services
	/// into the host's container (IWsServiceModule.Registre), the pipe resolves a service the first
	/// time its interface is called and keeps talking to that one (a client's session with its
	/// service lasts as long as the pipe).
	/// </summary>
	public class WsPipe : IWsPipe
	{
		private readonly WsServiceContainer container;
		private readonly Dictionary<Type, object> services = new Dictionary<Type, object>();

		public WsPipe(WsServiceContainer container)
		{
			this.container = container ?? throw new ArgumentNullException(nameof(container));
		}

		/// <summary>
		/// Makes the host's container, lets each module register its services into it and opens a
		/// pipe to them.
		/// </summary>
		public static WsPipe Create(WsServiceContainer container, params IWsServiceModule[] modules)
		{
			foreach (IWsServiceModule module in modules)
			{
				module.Registre(container);
			}

			return new WsPipe(container);
		}

		public void DoWithResolvedInterface<TService>(Action<TService> action, Action<Exception> onError = null)
		{
			DoWithResolvedInterface<TService, object>(s =>
			{
				action(s);
				return null;
			}, null, onError);
		}

		public void DoWithResolvedInterface<TService, TResult>(Func<TService, TResult> function, Action<TResult> callback, Action<Exception> onError = null)
		{
			TResult result;
			try
			{
				result = function(GetService<TService>());
			}
			catch (Exception e) when (onError != null)
			{
				onError(e);
				return;
			}

			callback?.Invoke(result);
		}

		private TService GetService<TService>()
		{
			lock (services)
			{
				if (!services.TryGetValue(typeof(TService), out object service))
				{
					service = Unity.UnityContainerExtensions.Resolve<TService>(container);
					services.Add(typeof(TService), service);
				}

				return (TService)service;
			}
		}
	}

	/// <summary>
	/// The pipe as a data access object sees it: the calls of its one service interface.
	/// </summary>
	public class WsPipeService<TService>
	{
		private readonly IWsPipe pipe;

		public WsPipeService(IWsPipe pipe)
		{
			this.pipe = pipe;
		}

		public IWsPipe Pipe => pipe;

		public void DoWithResolvedInterface<TResult>(Func<TService, TResult> function, Action<TResult> callback, Action<Exception> onError = null)
		{
			pipe.DoWithResolvedInterface(function, callback, onError);
		}

		public void DoWithResolvedInterface(Action<TService> action, Action<Exception> onError = null)
		{
			pipe.DoWithResolvedInterface(action, onError);
		}

		public void DoWithResolvedInterface<TOther>(Action<TOther> action, Action<Exception> onError = null)
		{
			pipe.DoWithResolvedInterface(action, onError);
		}

		public void DoWithResolvedInterface<TOther, TResult>(Func<TOther, TResult> function, Action<TResult> callback, Action<Exception> onError = null)
		{
			pipe.DoWithResolvedInterface(function, callback, onError);
		}
	}

	/// <summary>
	/// The data access of a client whose service is written through data records (its wrapper's
	/// recorder sends each transaction's records here).
	/// </summary>
	public interface IDalWsDataRecorder
	{
		void WriteData(string idContract, WsDataRecorder_WriteType type, List<WsDataRecord> data);
	}

	/// <summary>
	/// Base of a client's data access to a service written through data records: the calls go to
	/// the service through the pipe (myService), the records of a transaction to the service's
	/// WriteData; an error of a call is reported to the callback when there is one.
	/// </summary>
	public abstract class DalWsDataRecorder<TService, TTypeTable> : IDalWsDataRecorder
		where TService : IWsDataRecorder
		where TTypeTable : WsDataRecorderTypeTable
	{
		protected readonly WsPipeService<TService> myService;
		protected readonly IWsCallback myCallback;

		protected DalWsDataRecorder(IWsPipe service, IWsCallback callback)
		{
			myService = new WsPipeService<TService>(service);
			myCallback = callback;
		}

		public void WriteData(string idContract, WsDataRecorder_WriteType type, List<WsDataRecord> data)
		{
			Action<Exception> onError = null;
			if (myCallback != null)
			{
				onError = e => myCallback.RaiseException(nameof(WriteData), e);
			}

			myService.DoWithResolvedInterface<TService>(s => s.WriteData(idContract, type, data), onError);
		}
	}
}
