/*
 * Attaches a connected beam to a connection model from solid-command parameters. ExecuteCommand
 * hands its arguments to the static RunSolidConnection, which checks the parameter type and then
 * calls CbfeaturesModel.SetConnectedBeamToConnection.
 */
using SyneLin.Connections.Model;
using System;
using System.Runtime.InteropServices;

namespace SyneLin.Connections.Commands
{
    /// <summary>
    /// The class represents a solid command.
    /// </summary>
    [Guid("B2A109E7-A932-4EB5-8B4A-1FC884DB24D6")]
    public class SolidCommand : ConnectionCommandBase
    {
        public SolidCommand() : base()
        {
        }


        public override object ExecuteCommand(IScriptExecutionContext context, object param, IConnectionModel model)
        {
            // The bool from the helper is returned boxed as object.
            return RunSolidConnection(context, param, model);
        }

        internal static bool RunSolidConnection(IScriptExecutionContext context, object param, IConnectionModel model)
        {
            ISolidParam solidParam = param as ISolidParam;
            // A null param, or one that is not ISolidParam, stops here with ArgumentException
            // before the model is touched.
            if (solidParam == null)
            {
                throw new ArgumentException(nameof(solidParam));
            }

            IConnectedBeam connectedBeam = CbfeaturesModel.SetConnectedBeamToConnection(context, solidParam, model);
            // This method never returns false.
            return true;
        }
    }
}
