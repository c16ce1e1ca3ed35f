/*
 * Checks that the parameter is an added-member parameter, then passes it to AddedMemberCommand.
 * The member-level command therefore reuses the general connection logic.
 */
using SyneLin.Connections.Commands;
using SyneLin.Connections.Model;
using System;
using System.Runtime.InteropServices;
using GALVENO.StructModel.Structure;
using GALVENO.Geometry3D;
using SyneLin.Connections.Structure;

namespace SyneLin.Connections.StructCommands
{
	[Guid("E2A18A0D-83CB-4F3E-8B15-7492C580D303")]
	public class MemberAddedMemberCommand : ConnectionCommandBase
	{
		public override object ExecuteCommand(IScriptExecutionContext context, object param, IConnectionModel model)
		{
			return ExecuteCommandCore(context, param, model);
		}

		internal static bool ExecuteCommandCore(IScriptExecutionContext context, object param, IConnectionModel model)
		{
			var addedMemberParam = param as IAddedMemberParam;
			// A null parameter or one of another type fails the cast and throws an
			// ArgumentException here, before the model is touched.
			if (addedMemberParam == null)
				throw new ArgumentException(Strings.Get(ErrorMessages.ERR_FAILED_TO_EXECUTE_COMMAND_MISSING_PARAMETERS));

			new AddedMemberCommand().ExecuteCommand(context, addedMemberParam, model);

			return true;
		}
	}
}
