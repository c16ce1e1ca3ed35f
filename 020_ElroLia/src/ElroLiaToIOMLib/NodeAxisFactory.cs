/*
 * Holds a diagnostics logger for node conversion, created when the factory is constructed.
 */
using SyneLin.OpenModel;
using SyneLin.OpenModel.Connection;
using SyneLin.OpenModel.Geometry3D;
using SyneLin.OpenModel.Message;
using SyneLin.OpenModel.Metadata;
using SyneLin.OpenModel.Model;
using PrideZa.Plugin.Messages;
using PrideZa.Plugin.Utilities;
using PrideZa.Plugin;
using ElroLia;
using static PrideZa.Plugin.Utilities.Kernel;
using SyneLin.OpenModel.Connection.Components;
using PrideZa.Diagnostics;
using System.Runtime.InteropServices.ComTypes;
using SyneLin.OpenModel.Material;
using SyneLin.OpenModel.Loading;
using SyneLin.OpenModel.Topology;
using ElroLiaToIOMLib;


namespace ElroLiaToIOMLib
{
	public class NodeAxisFactory
	{
		public NodeAxisFactory()
		{
			// Log output from this class is filed under the "bim.axis.toiom.lib.nodefactory"
			// category.
			this.ideaLogger = IdeaDiagnostics.GetLogger("bim.axis.toiom.lib.nodefactory");
		}

		private IIdeaLogger ideaLogger;
	}
}
