using GALVENO.Geometry3D;
using GALVENO.StructModel.Libraries.CrossSection;
using SyneLin.Connections.Data;
using SyneLin.OpenModel.Parameters;

namespace SyneLin.Connections
{
	/// <summary>
	/// Parameter of the concrete block under a base plate: its size, offsets and concrete, the
	/// contact of the base plate, how shear goes into the block and the shear iron that takes it.
	/// </summary>
	public interface IConcreteBlockParam
	{
		/// <summary>Depth of the block.</summary>
		double Length { get; set; }

		/// <summary>Offsets of the block's edges from the base plate.</summary>
		NumberGroups Offset { get; }

		double Rotation { get; set; }

		/// <summary>Name of the block's concrete; empty keeps the default.</summary>
		string ConcMatUserName { get; }

		BasePlateContactType BasePlateContactType { get; }

		/// <summary>Thickness of the grout or mortar under the base plate.</summary>
		double BasePlateThickness { get; }

		ShearForceTransferMethods ShearForceTransferMethod { get; }

		/// <summary>Material of the shear iron; empty for none.</summary>
		string ShearIronMaterial { get; }

		double ShearIronDepth { get; }

		IPoint3D ShearIronPosition { get; }

		ICrossSection ShearIronCrossSection { get; }
	}
}
