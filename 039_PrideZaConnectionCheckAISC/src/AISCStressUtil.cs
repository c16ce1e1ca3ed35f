using System;
using SyneLin.Connections.Model;

namespace PrideZa.ConnectionCheckAISC
{
    /// <summary>
    /// Nominal tensile and shear stresses of bolts, AISC 360 Table J3.2, in Pa. A grade of the
    /// table (ASTM A307, group A: A325/F1852, group B: A490/F2280, group C: F3043/F3111) gives the
    /// table value; any other threaded part 0.75 Fu in tension and 0.450 Fu (threads in the shear
    /// plane) or 0.563 Fu (threads excluded) in shear. Item2 tells a table value.
    /// </summary>
    public static class AISCStressUtil
    {
        private const double Ksi = 6.894757e6;

        private enum BoltGroup { None, A307, GroupA, GroupB, GroupC }

        public static Tuple<double, bool> Fnt(IConnector connector)
        {
            switch (GetGroup(connector.Properties.GradeName))
            {
                case BoltGroup.A307: return Tuple.Create(45.0 * Ksi, true);
                case BoltGroup.GroupA: return Tuple.Create(90.0 * Ksi, true);
                case BoltGroup.GroupB: return Tuple.Create(113.0 * Ksi, true);
                case BoltGroup.GroupC: return Tuple.Create(150.0 * Ksi, true);
                default: return Tuple.Create(0.75 * Fu(connector), false);
            }
        }

        public static Tuple<double, bool> Fnv(IConnector connector, bool shearPlaneThread)
        {
            switch (GetGroup(connector.Properties.GradeName))
            {
                case BoltGroup.A307: return Tuple.Create(27.0 * Ksi, true);
                case BoltGroup.GroupA: return Tuple.Create((shearPlaneThread ? 54.0 : 68.0) * Ksi, true);
                case BoltGroup.GroupB: return Tuple.Create((shearPlaneThread ? 68.0 : 84.0) * Ksi, true);
                case BoltGroup.GroupC: return Tuple.Create((shearPlaneThread ? 90.0 : 113.0) * Ksi, true);
                default: return Tuple.Create((shearPlaneThread ? 0.450 : 0.563) * Fu(connector), false);
            }
        }

        private static double Fu(IConnector connector)
        {
            return connector.Properties.fu;
        }

        private static BoltGroup GetGroup(string gradeName)
        {
            string grade = (gradeName ?? string.Empty).ToUpperInvariant();
            if (grade.Contains("A307")) return BoltGroup.A307;
            if (grade.Contains("A325") || grade.Contains("F1852")) return BoltGroup.GroupA;
            if (grade.Contains("A490") || grade.Contains("F2280")) return BoltGroup.GroupB;
            if (grade.Contains("F3043") || grade.Contains("F3111")) return BoltGroup.GroupC;
            return BoltGroup.None;
        }
    }
}
