/*
 * Abstract base that satisfies IConnectionCommand by leaving ExecuteCommand abstract.
 */
using SyneLin.Connections.Model;
using SyneLin.Connections.Data;
using PrideZa.ConDesignProposer.Common;

using static System.FormattableString;
using SyneLin.OpenModel.Geometry;
using System;
using GALVENO.Geometry3D;

namespace SyneLin.Connections.Commands
{
    public abstract class ConnectionCommandBase : IConnectionCommand
    {
        /// <summary>
        /// Each subclass receives a script context, an untyped parameter and a connection model,
        /// and returns an untyped result that callers must cast.
        /// </summary>
        public abstract object ExecuteCommand(IScriptExecutionContext context, object param, IConnectionModel model);
    }
}
