/*
 * Value type grouping six double strain components, each a settable auto-property that starts at
 * zero in a default instance.
 */
#region Using


#endregion

namespace GALVENO.ServiceTypes.Results
{
    public struct StrainVector
    {
        public double EpsX { get; set; }
        public double KappaY { get; set; }
        public double KappaZ { get; set; }
        public double GammaXY { get; set; }
        public double GammaXZ { get; set; }
        public double PhiX { get; set; }
    }
}
