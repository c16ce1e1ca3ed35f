/*
 * Checks that the parameter implements ICutBeamParam, then hands the original object to
 * CutBeamCommand. Returns true once that command returns.
 */
using SyneLin.Connections.Commands;
using SyneLin.Connections.Model;
using System;
using System.Runtime.InteropServices;

namespace SyneLin.Connections.StructCommands
{
	[Guid("9CF1A58A-766E-4B53-92C5-F41A92C642DB")]
	public class MemberCutBeamCommand : ConnectionCommandBase
	{
		public override object ExecuteCommand(IScriptExecutionContext context, object param, IConnectionModel model)
		{
			return ExecuteCommandCore(context, param, model);
		}

		internal static bool ExecuteCommandCore(IScriptExecutionContext context, object param, IConnectionModel model)
		{
			// A null parameter also fails the is-test, so it throws as well.
			if (!(param is ICutBeamParam))
				throw new ArgumentException(Strings.Get("2120"));

			new CutBeamCommand().ExecuteCommand(context, param, model);
			return true;
		}
	}
}
