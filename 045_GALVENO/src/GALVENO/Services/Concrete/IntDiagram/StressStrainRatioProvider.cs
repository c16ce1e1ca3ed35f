/*
 * Derives two complementary fractions of the concrete compression diagram from a material. Only
 * EN2004 concrete with a Bilinear or Parabola_recSargin diagram gets its ratios from its own
 * strain limits. Any other material, or any other diagram type, gets the same fixed value for both
 * fractions.
 */
using GALVENO.StructModel.Libraries.Material;
using GALVENO.StructModel.Libraries.Material.ECEN;
using System;

namespace GALVENO.Services.Concrete.IntDiagram
{
    public static class StressStrainRatioProvider
    {
        public static StressStrainRatio GetRatio(IMatConcrete material)
        {
            StressStrainRatio ratio = new StressStrainRatio();

            if (material is IMatConcreteEN2004)
            {
                IMatConcreteEN2004 ecen = material as IMatConcreteEN2004;

                double epsc;
                double epscu;

                switch (ecen.DiagramType)
                {
                    case ConcDiagramType.Bilinear:
                        // Absolute values keep the ratio the same whatever sign the material uses
                        // for its compressive strains.
                        epsc = Math.Abs(ecen.Epsc3);
                        epscu = Math.Abs(ecen.Epscu3);
                        break;
                    case ConcDiagramType.Parabola_recSargin:
                        epsc = Math.Abs(ecen.Epsc2);
                        epscu = Math.Abs(ecen.Epscu2);
                        break;
                    default:
                        ratio.HeightRatio = 0.5714285714285714;
                        ratio.StrainRatio = 0.5714285714285714;
                        return ratio;
                }

                // The two ratios always add up to one. For example, epsc 0.00175 and epscu 0.0035
                // give a strain ratio of 0.5 and a height ratio of 0.5.
                ratio.HeightRatio = 1 - (epsc / epscu);
                ratio.StrainRatio = epsc / epscu;
                return ratio;
            }

            ratio.HeightRatio = 0.5714285714285714;
            ratio.StrainRatio = 0.5714285714285714;
            return ratio;
        }
    }
}
