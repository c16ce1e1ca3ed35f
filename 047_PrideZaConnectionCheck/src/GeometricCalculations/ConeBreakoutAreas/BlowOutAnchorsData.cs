/*
 * Plain settable container for one blow-out result: an area, the involved anchor IDs and
 * critical-anchor count, a force, a spacing, the C1, C2 and EccN values, and the load case ID; it
 * runs no logic.
 */
namespace PrideZa.ConnectionCheck.GeometricCalculations.ConeBreakoutAreas
{
    using System.Collections.Generic;

    public class BlowOutAnchorsData
    {
        public double BlowOutArea { get; set; }

        public IList<int> ListOfBlowOutAnchorIDs { get; set; }

        public int BlowOutCriticalAnchorsCount { get; set; }

        public double BlowOutForce { get; set; }

        public double BlowOutSpacing { get; set; }

        public double BlowOutC1 { get; set; }

        public double BlowOutC2 { get; set; }

        public double BlowOutEccN { get; set; }

        public int LoadCaseId { get; set; }
    }
}
