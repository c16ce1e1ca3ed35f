/*
 * Reads seven I-section dimensions from a cross-section, choosing an extractor by its type. The
 * tuple holds, in order, overall height, web thickness, top and bottom flange thickness, top and
 * bottom flange width, and a radius value. A static table built once maps three types to
 * extractors, and each instance keeps its own list of types for IsSupported. GetSectionProperties
 * looks only at the static table and throws KeyNotFoundException for any unmapped type, whatever
 * IsSupported says.
 */
namespace Singletons
{
	using System;
	using System.Collections.Generic;
	using System.Linq;
	using GALVENO.Geometry2D;
	using GALVENO.StructModel.Libraries.CrossSection;

	internal sealed class CrossSectionPropertyMap
	{
		/// <summary>
		/// Shared by all instances; filled once in the static constructor with exactly three
		/// entries.
		/// </summary>
		private static readonly Dictionary<CrossSectionType, Func<ICrossSection, (double, double, double, double, double, double, double)>> _dele;

		/// <summary>
		/// The constructor's params array is stored as given and used only by IsSupported.
		/// </summary>
		private readonly IReadOnlyList<CrossSectionType> _checkedTypes;

		static CrossSectionPropertyMap()
		{
			var dele = new Dictionary<CrossSectionType, Func<ICrossSection, (double, double, double, double, double, double, double)>>();
			dele.Add(CrossSectionType.CrossSectionW, GetRolledIProperties);
			dele.Add(CrossSectionType.CrossSectionWeldedI, GetWeldedIProperties);
			dele.Add(CrossSectionType.CrossSectionWeldedIAsym, GetWeldedIAsymProperties);
			_dele = dele;
		}

		public CrossSectionPropertyMap(params CrossSectionType[] checkedTypes)
		{
			_checkedTypes = checkedTypes;
		}

		public bool IsSupported(ICrossSection crossSection)
		{
			return _checkedTypes.Contains(crossSection.Type);
		}

		public (double, double, double, double, double, double, double) GetSectionProperties(ICrossSection crossSection)
		{
			var popo = _dele[crossSection.Type];
			return popo(crossSection);
		}

		private static (double, double, double, double, double, double, double) GetRolledIProperties(ICrossSection crossSection)
		{
			// Reads the first component's geometry as CssSteelShapeIrec; both flanges share one
			// thickness and one width, and the last value is the shape's Radius.
			var shape = crossSection.Components.Items[0].Geometry as CssSteelShapeIrec;
			return (shape.Height, shape.WebThickness, shape.FlangeThickness, shape.FlangeThickness, shape.Width, shape.Width, shape.Radius);
		}

		private static (double, double, double, double, double, double, double) GetWeldedIProperties(ICrossSection crossSection)
		{
			var weldedI = crossSection as CrossSectionWeldedI;
			// Height adds both flanges to the web, e.g. web 0.3 and flange 0.02 give 0.34; the
			// last value is 1.5 × 0.02 = 0.03.
			return (weldedI.WebHeight + 2d * weldedI.FlangeThickness, weldedI.WebThickness, weldedI.FlangeThickness, weldedI.FlangeThickness, weldedI.FlangeWidth, weldedI.FlangeWidth, 1.5 * weldedI.FlangeThickness);
		}

		private static (double, double, double, double, double, double, double) GetWeldedIAsymProperties(ICrossSection crossSection)
		{
			var weldedIAsym = crossSection as CrossSectionWeldedIAsym;
			// Height adds each flange's own thickness, and the last value is 1.5 times the thicker
			// flange.
			return (weldedIAsym.WebHeight + weldedIAsym.TopFlangeThickness + weldedIAsym.BottomFlangeThickness, weldedIAsym.WebThickness, weldedIAsym.TopFlangeThickness, weldedIAsym.BottomFlangeThickness, weldedIAsym.TopFlangeWidth, weldedIAsym.BottomFlangeWidth, 1.5 * Math.Max(weldedIAsym.TopFlangeThickness, weldedIAsym.BottomFlangeThickness));
		}
	}
}
