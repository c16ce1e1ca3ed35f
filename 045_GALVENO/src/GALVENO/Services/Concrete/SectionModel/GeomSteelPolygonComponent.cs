/*
 * Specializes the polygon geometry component so its instances report the steel component kind,
 * passing the parent unchanged to the base constructor.
 */
using System;
using GALVENO.Geometry2D;
using GALVENO.ServicesCommon;
using GALVENO.Geometry3D;

namespace GALVENO.Services.Concrete.SectionModel
{
	public class GeomSteelPolygonComponent : GeomPolygonComponent, IGeomSteelCssPolygonCompModel
    {
        public override CssCompModelAttribute Attribute => CssCompModelAttribute.Steel;

        public GeomSteelPolygonComponent(object parent) : base(parent)
		{
		}
		
	}
}
