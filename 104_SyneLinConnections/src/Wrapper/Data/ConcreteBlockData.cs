using GALVENO.StructModel.Libraries.CrossSection;
using GALVENO.StructModel.Libraries.Material;
using SyneLin.Connections.Data.PlateEditor;
using SyneLin.Connections.Data;
using SyneLin.Connections.Model;
using SyneLin.OpenModel.Parameters;
using System.Collections.Generic;
using System.Windows;

namespace SyneLin.Connections.Data
{
	/// <summary>
	/// Data of the operation, as stored in the connection (wrapped by ConcreteBlockParamWrp).
	/// </summary>
	public class ConcreteBlockData : ConnectionCmdData
	{
		public Data.BasePlateContactType BasePlateContact { get; set; }
		public double BasePlateContactThickness { get; set; }
		public double FoundationBlockHeight { get; set; }
		public NumberGroups FoundationBlockOffset { get; set; }
		public string MatConcreteName { get; set; }
		public Data.ShearForceTransferMethods ShearForceTransfer { get; set; }
		public string ShearIronCssName { get; set; }
		public double ShearIronLength { get; set; }
		public Point ShearIronPosition { get; set; }
		public double ShearIronRotation { get; set; }
	}
}
