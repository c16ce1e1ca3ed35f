/*
 * Classifies a beam's connection typology from the shape of its cross-section center lines.
 * ClassifyTypology2 reads those polylines and makes rotated copies of them through
 * TransformPolyLines. It checks each copy against the originals with MatchesPolyLinePairs, then
 * merges the resulting flags into candidate classes, of which exactly one must hold.
 */
namespace SyneLin.Connections.Topology {
    using PrideZa.ConDesignProposer.Common;
    using PrideZa.Diagnostics;
    using Singletons;
    using System;
    using System.Collections.Generic;

    using System.Linq;

    using GALVENO.Geometry2D;

    using GALVENO.Geometry3D;

    using GALVENO.StructModel.Libraries.CrossSection;

    public partial class ConTypologyFactory {
        private ClassifiedBeam Beam;

        private List<ClassifiedBeam> Beams;

        private IMatrix44 ballMatrix;

        private List<(int, int, string, ClassifiedBeam)> beamEntries;

        /// <summary>
        /// Angle thresholds are stored in radians; for example 0.1745… equals 10 × π / 180.
        /// </summary>
        private const double Angle10Degrees = 0.17453292519943295;

        private const double Degrees5 = 0.08726646259971647;

        private const double Degrees45 = Math.PI / 4;

        private const double Degrees80 = 1.3962634015954636;

        private const double Angle85Degrees = 1.4835298641951802;

        private const double Degrees100 = 1.7453292519943295;

        /// <summary>
        /// Static, so one logger instance serves every factory instance.
        /// </summary>
        private static readonly IIdeaLogger logger = SingletonHolder1013.Invoke(StringTable.ReadPackedString(10341), default(LoggerCreationOptions));

        // Identify the beam type based on the analysed angles of the bracings.
        private (CssClass, bool, bool, bool, bool, bool) ClassifyTypology2(ClassifiedBeam beam) {
            // Resolves the beam's cross-section center-line container, from which the line count
            // and each polyline are read.
            ICssCenterLine css = SingletonHolder12310.Invoke(SingletonHolder0087.Get(StaticSelfHolder101.Get(beam)));
            int nLines = IvoryKettle.Get(StaticHolder084.Get(css));

            IPolyLine2D[] centerLines = new IPolyLine2D[nLines];
            if(nLines > 0) {
                for(int l = 0; l < nLines; l++) {
                    // Copies each center polyline by index into the array that the rotations below
                    // work on.
                    centerLines[l] = PolyLineReader.Get(SlotAllocator.Get(StaticHolder084.Get(css), l));
                }
            }

            var beamRotatedA = TransformPolyLines(centerLines, StringTable.ReadPackedString(9285));
            var beamRotatedB = TransformPolyLines(centerLines, StringTable.ReadPackedString(9288));
            var beam90 = TransformPolyLines(centerLines, 90d);
            var beam45 = TransformPolyLines(centerLines, 45d);
            var beamm90 = TransformPolyLines(centerLines, -90d);
            // Built from the -90° copy, so this applies two rotations in sequence rather than one.
            var beamm90RotatedA = TransformPolyLines(beamm90, StringTable.ReadPackedString(9285));

            // Each flag records whether the original lines match one rotated copy.
            var hasOrthogonalShear = MatchesPolyLinePairs(centerLines, beamRotatedB);
            var hasClinedryShear = MatchesPolyLinePairs(centerLines, beamRotatedA);
            var hasOpenY = MatchesPolyLinePairs(centerLines, beam90);
            var hasOpenYRotatedBy90_ = MatchesPolyLinePairs(centerLines, beam45);
            var hasVierendeel = MatchesPolyLinePairs(centerLines, beamm90RotatedA);

            (CssClass, bool) vierendeelResult = (CssClass.Vierendeel, hasClinedryShear && !hasOrthogonalShear || !hasClinedryShear && hasOrthogonalShear);
            (CssClass, bool) kMultipleResult = (CssClass.Kmultiple, hasClinedryShear && hasOrthogonalShear && !hasOpenY);
            (CssClass, bool) ktResult = (CssClass.Kt, hasClinedryShear && hasOrthogonalShear && hasOpenY && !SymmetryChecker.Invoke(StaticSelfHolder101.Get(beam)));
            (CssClass, bool) kResult = (CssClass.K, hasClinedryShear && hasOrthogonalShear && hasOpenY && SymmetryChecker.Invoke(StaticSelfHolder101.Get(beam)));
            (CssClass, bool) kOverlappedResult = (CssClass.KOverlapped, hasVierendeel && !hasOrthogonalShear);
            (CssClass, bool) yResult = (CssClass.Y, !hasClinedryShear && !hasOrthogonalShear && !hasOpenY && !hasOpenYRotatedBy90_ && !hasVierendeel);
            
            (CssClass, bool)[] results = new (CssClass, bool)[] { vierendeelResult, kMultipleResult, ktResult, kOverlappedResult, kResult, yResult };
            // Keeps only candidates whose condition holds. With both shear flags true and hasOpenY
            // false, only Kmultiple passes: the Vierendeel XOR fails, K and Kt need hasOpenY, and
            // KOverlapped needs hasOrthogonalShear false.
            var filteredResults = results.Where(r => r.Item2).ToArray();
            // Anything other than exactly one match throws. For example, with only hasOpenY true
            // no candidate holds, because Y requires hasOpenY to be false.
            if(filteredResults.Count() == 0 || filteredResults.Count() > 1) {
                throw StillPlaceholder.Invoke();
            }

            var result = filteredResults.First();
            // The raw match flags are returned alongside the class so that callers can inspect
            // them.
            return (result.Item1, hasClinedryShear, hasOrthogonalShear, hasOpenY, hasOpenYRotatedBy90_, hasVierendeel);
        }
    }
}
