using System.Collections.Generic;
using GALVENO.StructModel.Libraries.Material;

namespace GALVENO.Services.Concrete.SectionModel.SIA
{
    /// <summary>
    /// Fills the SIA stress-strain diagrams with their standard shapes. Strains and stresses are
    /// negative in compression; the concrete shapes take their strains and strength already negated
    /// by the caller. A strain of 0.5 stands for an unlimited branch.
    /// </summary>
    public static class StressStrainShapeCreatorSIA
    {
        private const double UnlimitedStrain = 0.5;

        /// <summary>
        /// Parabola-rectangle diagram of SIA 262: sigma = fc * (1 - (1 - eps / epsC1)^2) from the
        /// origin to epsC1 (sampled in <paramref name="division"/> segments), then constant stress
        /// fc down to epsC2. Tension carries no stress; the initial slope is that of the parabola.
        /// </summary>
        public static void CreateConcreteULSDiagramParabolic(double epsC1, double epsC2, double fc, double initialSlope, IStressStrainDiagram diagram, int division)
        {
            var points = new List<IStressStrainPoint>(division + 2);
            AddParabolaRectangle(epsC1, epsC2, fc, division, points);
            diagram.AddPoints(points.GetEnumerator());
            diagram.MinStrain = epsC2;
            diagram.MinStress = fc;
        }

        /// <summary>
        /// Parabola-rectangle diagram of plain concrete: the compression part as above, and a
        /// tension branch rising from the origin with the initial slope (the design modulus) to the
        /// tensile strength fctd, constant beyond. Without tensile strength tension carries no stress.
        /// </summary>
        public static void CreateConcreteULSDiagramParabolic(double epsC1, double epsC2, double fc, double fctd, double initialSlope, IStressStrainDiagram diagram, int division)
        {
            var points = new List<IStressStrainPoint>(division + 4);
            AddParabolaRectangle(epsC1, epsC2, fc, division, points);
            AddTensionBranch(fctd, System.Math.Abs(initialSlope), points);
            diagram.AddPoints(points.GetEnumerator());
            diagram.MinStrain = epsC2;
            diagram.MinStress = fc;
        }

        /// <summary>
        /// Bilinear concrete diagram: a line from the origin to (eps1, fc), then constant stress fc
        /// down to eps2. Tension carries no stress.
        /// </summary>
        public static void CreateConcreteDiagramBilinear(double eps1, double eps2, double fc, IStressStrainDiagram diagram)
        {
            var points = new List<IStressStrainPoint>(3);
            points.Add(new StressStrainPoint(eps2, fc, StressStrainPointType.Continuous));
            points.Add(new StressStrainPoint(eps1, fc, StressStrainPointType.Continuous));
            points.Add(new StressStrainPoint(0.0, 0.0, StressStrainPointType.Continuous));
            diagram.AddPoints(points.GetEnumerator());
            diagram.MinStrain = eps2;
            diagram.MinStress = fc;
        }

        /// <summary>
        /// Bilinear diagram of plain concrete: the compression part as above, and a tension branch
        /// with the slope of the first line (fc / eps1) up to the tensile strength fctd, constant
        /// beyond.
        /// </summary>
        public static void CreateConcreteDiagramBilinear(double eps1, double eps2, double fc, double fctd, IStressStrainDiagram diagram)
        {
            var points = new List<IStressStrainPoint>(5);
            points.Add(new StressStrainPoint(eps2, fc, StressStrainPointType.Continuous));
            points.Add(new StressStrainPoint(eps1, fc, StressStrainPointType.Continuous));
            points.Add(new StressStrainPoint(0.0, 0.0, StressStrainPointType.Continuous));
            AddTensionBranch(fctd, fc / eps1, points);
            diagram.AddPoints(points.GetEnumerator());
            diagram.MinStrain = eps2;
            diagram.MinStress = fc;
        }

        /// <summary>
        /// Bar diagram, point-symmetric in tension and compression: a line from the origin to the
        /// yield point (epsY, fY), then an inclined top branch to the ultimate point (epsU, fU).
        /// </summary>
        public static void CreateDiagramBilinerWithAnInclinedTopBranch(double epsY, double fY, double epsU, double fU, IStressStrainDiagram diagram)
        {
            StressStrainShapeCreator.CreateReinforcementBarDiagramBilinerWithAnInclinedTopBranch(epsY, fY, epsU, fU, diagram);
        }

        /// <summary>
        /// Bar diagram, point-symmetric in tension and compression: a line from the origin to the
        /// yield point (epsY, fY), then a horizontal top branch out to epsU.
        /// </summary>
        public static void CreateDiagramBilinerWithOutAnInclinedTopBranch(double epsY, double fY, double epsU, IStressStrainDiagram diagram)
        {
            StressStrainShapeCreator.CreateReinforcementBarDiagramBilinerWithOutAnInclinedTopBranch(epsY, fY, epsU, diagram);
        }

        private static void AddParabolaRectangle(double epsC1, double epsC2, double fc, int division, List<IStressStrainPoint> points)
        {
            if (division < 1)
            {
                division = 1;
            }

            points.Add(new StressStrainPoint(epsC2, fc, StressStrainPointType.Continuous));
            for (int i = division; i >= 0; i--)
            {
                double eps = epsC1 * i / division;
                double ratio = 1.0 - eps / epsC1;
                points.Add(new StressStrainPoint(eps, fc * (1.0 - ratio * ratio), StressStrainPointType.Continuous));
            }
        }

        private static void AddTensionBranch(double fctd, double slope, List<IStressStrainPoint> points)
        {
            if (fctd <= 0.0 || slope <= 0.0)
            {
                points.Add(new StressStrainPoint(UnlimitedStrain, 0.0, StressStrainPointType.Continuous));
                return;
            }

            points.Add(new StressStrainPoint(fctd / slope, fctd, StressStrainPointType.Continuous));
            points.Add(new StressStrainPoint(UnlimitedStrain, fctd, StressStrainPointType.Continuous));
        }
    }
}
