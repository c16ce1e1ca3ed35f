/*
 * Client-side data access for connection export, where every call runs on the service interface
 * resolved through the web-service pipe. Results come back asynchronously through callbacks
 * instead of return values. Open caches the opened export data in MyConnectionExportData, and
 * Close clears it. The other calls pass service results straight to their callbacks.
 */
using System;
using System.Collections.Generic;
using SyneLin.BimToConnections.Data;
using SyneLin.BimToConnections.Service;
using SyneLin.BimToConnections.Service.Data;
using SyneLin.Common;
using SyneLin.Common.PlugIn;
using SyneLin.WsLib;
using GALVENO.SceneDrw2D;

namespace SyneLin.BimToConnections.Client
{
	public class ConnectionExportDal : DalWsDataRecorder<IConnectionExport, TypeTable>, IConnectionExportDal
	{
		#region Public methods
		public ConnectionExportData MyConnectionExportData { get; private set; }
		#endregion

		#region Dal

		public ConnectionExportDal(IWsPipe service) : base(service, null) { }

		public void Open(Action<bool> callback)
		{
			myService.DoWithResolvedInterface(
				i => i.OpenData(),
				ret =>
				{
					// A null reply counts as failure; the previously cached data is then left
					// unchanged.
					bool success = ret != null;
					if (success)
					{
						MyConnectionExportData = ret;
					}
					callback?.Invoke(success);
				});
		}

		public void Close(Action<bool> callback)
		{
			// Clearing is local, needs no service call, and always reports success.
			MyConnectionExportData = null;
			callback?.Invoke(true);
		}

		public void GetConnectionList(Action<ConnectionDescriptonDictMessenger> callback)
		{
			myService.DoWithResolvedInterface(
				i => i.GetConnectionList(),
				ret =>
				{
					callback?.Invoke(ret);
				});
		}

		public void GetTopologyCode(int nodeId, Action<ulong> callback)
		{
			myService.DoWithResolvedInterface(
				i =>i.GetTopologyCode(new IntParam() {Value=nodeId}),
                ret => { callback?.Invoke(ret.Value); });
		}

		public void GetResultsTo_csv(List<int> selectedNodes, Action<byte[]> callback)
		{
			myService.DoWithResolvedInterface(
				i => i.GetResultsTo_csv(selectedNodes),
				ret =>
				{
					callback?.Invoke(ret);
				});
		}

        public void GetConnectionProject(List<int> selectedNodes, Action<byte[]> callback)
        {
			myService.DoWithResolvedInterface(
				i => i.GetConnectionProject(selectedNodes, null), 
				ret =>
				{
					callback?.Invoke(ret);
				});
        }

		public void GetScene2D(Action<Scene2D> callback)
		{
			// Uses the single-lambda overload: the scene is fetched and handed to the callback
			// inside the resolved-interface action itself.
			myService.DoWithResolvedInterface(
				i =>
				{
					Scene2D scene2d = i.MemberScene2D();
					callback?.Invoke(scene2d);
				});
		}

        internal void FilterItemsApplicable(List<ModelItemIdentifier> list, Action<List<ModelItemIdentifier>> callback)
        {
			myService.DoWithResolvedInterface(
				i => i.FilterItemsApplicable(list),
				ret =>
				{
					callback?.Invoke(ret);
				});
        }
        #endregion
    }
}
