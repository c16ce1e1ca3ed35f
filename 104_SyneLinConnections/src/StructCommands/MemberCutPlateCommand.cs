/*
 * Casts the parameter to ICutPlateParam and delegates the plate cut to CutPlateCommand. A null
 * parameter or one of another type throws instead.
 */
using SyneLin.Connections.Commands;
using SyneLin.Connections.Model;
using System;
using System.Runtime.InteropServices;

namespace SyneLin.Connections.StructCommands
{
	[Guid("BB7D2855-ACE5-4EF3-83BD-4F96AA82B90F")]
	public class MemberCutPlateCommand : ConnectionCommandBase
	{
		public override object ExecuteCommand(IScriptExecutionContext context, object param, IConnectionModel model)
		{
			return ExecuteCommandCore(context, param, model);
		}

		internal static bool ExecuteCommandCore(IScriptExecutionContext context, object param, IConnectionModel model)
		{
			var cutPlateParam = param as ICutPlateParam;
			if (cutPlateParam == null)
				throw new ArgumentException(Strings.Get("2121"));

			new CutPlateCommand().ExecuteCommand(context, cutPlateParam, model);

			// True is returned whatever CutPlateCommand returns, so failures show up only as
			// exceptions.
			return true;
		}
	}
}
