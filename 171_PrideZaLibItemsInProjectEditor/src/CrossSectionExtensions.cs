/*
 * Extension deciding whether a library cross-section can be saved, converting it with SMConvert to
 * read its shape id.
 */
using PrideZa.UserMprl.CssData;
using PrideZa.UserMprl.Conversion;
using SyneLin.WsLibCssService;
using static PrideZa.UserMprl.CssData.ShapeSteelGcss;

namespace PrideZa.LibItemsInProjectEditor
{
	public static class CrossSectionExtensions
	{
		public static bool IsSaveEnabled(this GALVENO.StructModel.Libraries.CrossSection.ICrossSection css)
		{
			if (css.ParentRef is not null || css.MprlTableID != Guid.Empty)
			{
				return false;
			}

			var shapeId = ShapeId.GetId(SMConvert.FromSM(css, out var _));

			// Rejects the Id imported from ShapeSteelGcss and any shape type that has a sub-shape.
			if (shapeId == Id || ShapeId.GetSubShapeId(ShapeId.GetType(shapeId)) != null)
			{
				return false;
			}

			return true;
		}
	}
}
