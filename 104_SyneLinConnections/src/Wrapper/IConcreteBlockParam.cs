using GALVENO.StructModel.Libraries.CrossSection;
using GALVENO.StructModel.Libraries.Material;
using SyneLin.Connections.Data.PlateEditor;
using SyneLin.Connections.Data;
using SyneLin.Connections.Model;
using SyneLin.OpenModel.Parameters;
using System.Collections.Generic;
using System.Windows;

namespace SyneLin.Connections.Wrapper
{
	/// <summary>
	/// The script-facing view of these parameters (implemented by ConcreteBlockParamWrp). The command
	/// reads its own IConcreteBlockParam (namespace SyneLin.Connections), of another version.
	/// </summary>
	public interface IConcreteBlockParam
	{
		int OperationId { get; set; }
		string Name { get; set; }
		bool IsActive { get; set; }
		string MatConcreteName { get; set; }
		NumberGroups FoundationBlockOffset { get; set; }
		double FoundationBlockHeight { get; set; }
		Data.ShearForceTransferMethods ShearForceTransfer { get; set; }
		string ShearIronCssName { get; set; }
		double ShearIronLength { get; set; }
		Point ShearIronPosition { get; set; }
		double ShearIronRotation { get; set; }
		Data.BasePlateContactType BasePlateContact { get; set; }
		double BasePlateContactThickness { get; set; }
		IMatConcrete FoundationMaterial { get; set; }
		ICrossSection ShearIronCss { get; set; }
	}
}
