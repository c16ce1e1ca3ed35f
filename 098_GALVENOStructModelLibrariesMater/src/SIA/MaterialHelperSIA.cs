/*
 * Copies SIA concrete or steel material values from a source object onto an existing target, field
 * by field, then passes both to MaterialHelper.CopyBasePropertyMaterial for the shared base
 * values. Nothing is created or returned; the target is overwritten in place.
 */
using GALVENO.StructModel.Libraries.Material.SIA;
using PrideZa.BasicTypes;
using System.IO.Compression;

namespace GALVENO.StructModel.Libraries.Material.SIA
{
	public class MaterialHelperSIA : MaterialHelper
	{
		/// <summary>
		/// Both arguments must be non-null, since every line dereferences them.
		/// </summary>
		public static void CopyConcretePropertyMaterial(IMatConcreteSIA source, IMatConcreteSIA target)
		{
			target.CalculateDependentValues = source.CalculateDependentValues;
			target.Fck = source.Fck;
			target.Ecm = source.Ecm;
			target.Fctm = source.Fctm;
			target.Fcm = source.Fcm;
			target.Fctk_0_05 = source.Fctk_0_05;
			target.Fctk_0_95 = source.Fctk_0_95;

			target.Nfc = source.Nfc;
			target.Tck = source.Tck;
			target.Epsc1d = source.Epsc1d;
			target.Epsc2d = source.Epsc2d;

			target.StoneDiameter = source.StoneDiameter;
			target.CementClass = source.CementClass;
			target.AggregateType = source.AggregateType;
			target.DiagramType = source.DiagramType;
			target.PlainConcreteDiagram = source.PlainConcreteDiagram;

			target.CalculateDependentValues = source.CalculateDependentValues;

			MaterialHelper.CopyBasePropertyMaterial(source, target);
		}



		/// <summary>
		/// fy and fu are read and written through the IMatSteel interface view, then the
		/// SIA-specific fy40 and fu40 values follow.
		/// </summary>
		public static void CopySteelPropertyMaterial(IMatSteelSIA source, IMatSteelSIA target)
		{
			((IMatSteel)target).fy = ((IMatSteel)source).fy;
			((IMatSteel)target).fu = ((IMatSteel)source).fu;
			target.fy40 = source.fy40;
			target.fu40 = source.fu40;

			MaterialHelper.CopyBasePropertyMaterial(source, target);
		}

	}
}
