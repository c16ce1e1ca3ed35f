/*
 * Client data-access layer that forwards user-defined forces requests over the pipe to the service
 * and hands the results back through callbacks. Open loads and caches the whole data set, and
 * Close drops it. The other methods wrap their arguments in parameter objects and pass the service
 * reply to the callback unchanged.
 */
using SyneLin.Common;
using SyneLin.Common.PlugIn;
using SyneLin.WsLib;
using System;
using SyneLin.UserDefinedForces.Service.Data;
using SyneLin.UserDefinedForces.Service.Service;
using GALVENO.SceneDrw2D;
using System.Collections.Generic;

namespace SyneLin.UserDefinedForces.Client
{
	public class TypeTable : WsDataRecorderTypeTable
	{
	}

	public class UserDefinedForcesServiceDAL : DalWsDataRecorder<IUserDefinedForcesService, TypeTable>, IUserDefinedForcesServiceDAL
	{
		public UserDefinedForcesData MyUserDefinedForcesData { get; private set; }

		public UserDefinedForcesServiceDAL(IWsPipe service)
			: base(service, null)
		{
		}

		public void Open(Action<bool> callback)
		{
			// The data is cached only when the service returns non-null. The callback receives
			// whether loading succeeded, and a failed load keeps any earlier cached data.
			myService.DoWithResolvedInterface<IUserDefinedForcesService, UserDefinedForcesData>(i => i.OpenData(), (ret) =>
			{
				bool loaded = ret != null;
				if (loaded)
				{
					MyUserDefinedForcesData = ret;
				}

				callback?.Invoke(loaded);
			});
		}

		public void Close(Action<bool> callback)
		{
			// Only clears the cached data. No service call is made, and success is always
			// reported.
			MyUserDefinedForcesData = null;

			callback?.Invoke(true);
		}

		public void GetMemberLength(int memberId, Action<DoubleParam> callback)
		{
			myService.DoWithResolvedInterface<IUserDefinedForcesService, DoubleParam>(i => i.GetMemberLength(new IntParam() { Value = memberId }), (ret) =>
			{
				callback?.Invoke(ret);
			}, null);
		}

		public void GetMemberIdFromName(string memberName, int memberId, Action<IntParam> callback)
		{
			myService.DoWithResolvedInterface<IUserDefinedForcesService, IntParam>(i => i.GetMemberIdFromName(new StringParam() { Value = memberName }, new IntParam() { Value = memberId}), (ret) =>
			{
				callback?.Invoke(ret);
			}, null);
		}

		public void ShowMemberName(Action<BoolParam> callback)
		{
			myService.DoWithResolvedInterface<IUserDefinedForcesService, BoolParam>(i => i.ShowMemberName(), (ret) =>
			{
				callback?.Invoke(ret);
			}, null);
		}

		internal void FilterItemsApplicable(List<ModelItemIdentifier> list, Action<List<ModelItemIdentifier>> callback)
		{
			myService.DoWithResolvedInterface<IUserDefinedForcesService, List<ModelItemIdentifier>>(i => i.FilterItemsApplicable(list), (ret) =>
			{
				callback?.Invoke(ret);
			}, null);
		}

        public void GetScene2D(Action<Scene2D> callback)
        {
			// Unlike the other calls, the scene is passed to the callback from inside the
			// resolved-interface action.
			myService.DoWithResolvedInterface<IUserDefinedForcesService>(i =>
			{
				var scn = i.MemberScene2D();
				callback?.Invoke(scn);
			}, null);
        }
    }
}
