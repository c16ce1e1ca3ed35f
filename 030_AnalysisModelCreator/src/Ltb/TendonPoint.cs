/*
 * Ties a 3D tendon point to a member position. It holds the absolute and relative position, the
 * element there with its relative position, eccentricity and coordinate system, and the point's
 * relative position.
 */
using GALVENO.Geometry3D;
using GALVENO.Services.Prestress;
using GALVENO.StructModel.Structure;

namespace AnalysisModelCreator.Ltb
{
    internal class TendonPoint
    {
        public IPoint3D Position { get; set; }
        public double RelPosition { get; set; }

        public IElement1D Element { get; set; }
        public double ElementRelPosition { get; set; }
        public Vector3D Ecc { get; set; }
        public ICoordSystemByVector Lcs { get; set; }
        public ITendonPoint3D TenPoint { get; set; }
        public double TenRelPosition { get; set; }
    }
}
