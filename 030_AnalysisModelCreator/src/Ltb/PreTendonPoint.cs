/*
 * Holds one tendon's point in section coordinates, with its local eccentricity, coordinate system
 * and initial strain.
 */
using GALVENO.Geometry3D;
using GALVENO.StructModel.Structure;
using System.Windows;

namespace AnalysisModelCreator.Ltb
{
    internal class PreTendonPoint
    {
        public ITendon Tendon { get; set; }
        public Point TenPoint { get; set; }
        public Vector3D LocalEcc { get; set; }
        public ICoordSystemByVector Lcs { get; set; }
        public double InitialStrain { get; set; }
    }
}
