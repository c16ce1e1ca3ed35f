/*
 * Declares the task identifier enum and two contracts. The first contract adds, removes and
 * updates user-defined force items by integer id. The second is a data-access contract whose
 * methods return their results through callback delegates.
 */
using System;
using SyneLin.WsLib;
using SyneLin.Common;

namespace SyneLin.UserDefinedForces.Client {
	using Service.Data;

	public enum UDFPluginTasks
	{
		UserDefinedForcesTask = 0
	}

	public interface IMainWrapper
	{
		int AddUserDefinedForcesItem(IDiWrapper pattern);

		void RemoveUserDefinedForcesItem(int itemId);

		void UpdateUserDefinedForcesItem(int itemId, UserDefinedForcesDataItem data);
	}

	public interface IUserDefinedForcesServiceDAL
	{
		void Open(Action<bool> callback);

		void GetMemberLength(int memberId, Action<DoubleParam> callback);

		void GetMemberIdFromName(string memberName, int memberId, Action<IntParam> callback);

		void ShowMemberName(Action<BoolParam> callback);
	}
}
