/*
 * Sets up diagnostics for the node factory: each new instance requests its own logger from
 * IdeaDiagnostics under the fixed name "bim.axis.toiom.lib.nodefactory" with default creation
 * options and stores it in a field.
 */
using System;
using ElroLia;
using SyneLin.OpenModel;
using SyneLin.OpenModel.Connection;
using SyneLin.OpenModel.Geometry2D;
using SyneLin.OpenModel.Geometry3D;
using SyneLin.OpenModel.Model;
using PrideZa.Diagnostics;
using PrideZa.Plugin;
using ElroLiaToIOMLib;

namespace ElroLiaToIOMLib
{
    /// <summary>
    /// Converts IElroLiaPoint to ConSupport
    /// </summary>
    public partial class NodeAxisFactory
    {
        private IIdeaLogger ideaLogger;
        #region methods
        public NodeAxisFactory()
        {
            ideaLogger = IdeaDiagnostics.GetLogger("bim.axis.toiom.lib.nodefactory", LoggerCreationOptions.Default);
            GC.KeepAlive(this);
        }
        #endregion methods
    }
}
