/*
 * An AutoMapper after-mapping action that turns three composite parametric cross sections into
 * general sections described by one polygon outline. Process first checks that the shape is
 * supported and leaves the destination untouched if it is not. For a supported shape it switches
 * the destination to a general section, clears its shape and parameters, and builds the outline
 * from the positional parameters of the source. The polygon takes the material already set on the
 * destination, so that member must be mapped before this action runs.
 */
using AutoMapper;
using CSInfrastructure.CodeContracts;
using ModelExchanger.AnalysisDataModel.Enums;
using ModelExchanger.AnalysisDataModel.Libraries;
using ModelExchanger.AnalysisDataModel.Subtypes.CrossSectionShape;
using ModelExchanger.Tortetra.DataAccess.Models.Libraries;
using ModelExchanger.Tortetra.DataAccess.Models.Subtypes.CrossSectionShape;
using System;
using System.Linq;

namespace ModelExchanger.Tortetra.Conversion.Implementation.Converters
{
    public sealed class ParametricToGeneralCrossSectionConverter : IMappingAction<StructuralParametricCrossSection, SenStructuralCrossSection>
    {
        /// <summary>
        /// Only these shapes are converted; Process and CreateDefinition both branch on the same
        /// three values.
        /// </summary>
        private readonly ProfileLibraryId[] SupportedShapes = new[]
        {
            ProfileLibraryId.CompositeTrapeze,
            ProfileLibraryId.CompositeHaunchedCIsection,
            ProfileLibraryId.CompositeHaunchedDoubleT
        };

        public void Process(StructuralParametricCrossSection source, SenStructuralCrossSection destination, ResolutionContext context)
        {
            // Parameters is checked here, before the shape test, so a null parameter list throws
            // even for shapes that would be skipped.
            Guard.IsNotNull(source, nameof(source));
            Guard.IsNotNull(destination, nameof(destination));
            Guard.IsNotNull(source.Parameters, nameof(source.Parameters));

            if (!this.SupportedShapes.Contains(source.Shape))
            {
                return;
            }

            // The type change and the clearing of shape and parameters happen before the
            // definition is built, so a wrong parameter count throws with the destination already
            // half updated.
            UpdateCrossSection(destination);
            destination.Definition = CreateDefinition(source, destination.Material);
        }

        private void UpdateCrossSection(SenStructuralCrossSection destination)
        {
            destination.CrossSectionType = CrossSectionType.GeneralSection;
            destination.Shape = null;
            destination.Parameters = Enumerable.Empty<double>();
        }

        private SenCompositeProfileDefinition CreateDefinition(StructuralParametricCrossSection source, SenStructuralMaterial material)
        {
            if (source.Shape == ProfileLibraryId.CompositeTrapeze)
            {
                return this.CreateTrapezoidProfile(source, material);
            }

            if (source.Shape == ProfileLibraryId.CompositeHaunchedCIsection)
            {
                return this.CreateISectionWithHaunchAsymmetricProfile(source, material);
            }

            if (source.Shape == ProfileLibraryId.CompositeHaunchedDoubleT)
            {
                return this.CreateTSectionWithHaunchProfile(source, material);
            }

            // Not reached from Process, because unsupported shapes return before this call.
            return null;
        }

        /// <summary>
        /// Builds a trapezoid whose bottom edge is Bs wide at y = 0 and whose top edge is Bh wide
        /// at y = H, centred over the bottom edge.
        /// </summary>
        private SenCompositeProfileDefinition CreateTrapezoidProfile(StructuralParametricCrossSection source, SenStructuralMaterial material)
        {
            const string message = "A parametric cross section with a Trapezoid shape should have 3 parameters: H; Bh; Bs";
            Guard.HasExactlyNElements(source.Parameters, 3, nameof(source.Parameters), message);

            var h = source.Parameters[0];
            var bh = source.Parameters[1];
            var bs = source.Parameters[2];
            // bm is how far the top edge sticks out on each side, e.g. H = 0.5, Bh = 1.0, Bs = 0.6
            // gives bm = 0.2 and corners (0,0), (0.6,0), (0.8,0.5), (-0.2,0.5).
            var bm = (bh - bs) / 2;

            var point00 = new Point2D(UnitsNet.Length.Zero, UnitsNet.Length.Zero);
            var point10 = new Point2D(bs, UnitsNet.Length.Zero);
            var point11 = new Point2D(bm + bs, h);
            var point01 = new Point2D(-bm, h);

            return new SenCompositeProfileDefinition
            {
                Name = source.Name,
                PolygonDefinitions = new[]
                {
                    new SenPolygonDefinition
                    {
                        Material = material,
                        Points = new[] { point00, point10, point11, point01 }
                    }
                }
            };
        }

        private SenCompositeProfileDefinition CreateISectionWithHaunchAsymmetricProfile(StructuralParametricCrossSection source, SenStructuralMaterial material)
        {
            const string message = "A parametric cross section with a I-Section with Haunch Asymmetric shape should have 8 parameters: H; Bt; tt; tth; Bb; tb; tbh; S";
            Guard.HasExactlyNElements(source.Parameters, 8, nameof(source.Parameters), message);

            var h = source.Parameters[0];
            var bt = source.Parameters[1];
            var tt = source.Parameters[2];
            var tth = source.Parameters[3];
            var Bb = source.Parameters[4];
            var tb = source.Parameters[5];
            var tbh = source.Parameters[6];
            var S = source.Parameters[7];

            // Each value is an inset from the outer edge of the bottom flange, e.g. Bb = 0.6, S =
            // 0.2, Bt = 0.4 gives middleTop = 0.2, so the web spans x 0.2 to 0.4, and middleBottom
            // = 0.1, so the top flange spans x 0.1 to 0.5.
            var middleTop = (Bb - S) / 2;
            var middleBottom = (Bb - bt) / 2;
            var point00 = new Point2D(UnitsNet.Length.Zero, UnitsNet.Length.Zero);
            var point10 = new Point2D(Bb, UnitsNet.Length.Zero);
            var point11 = new Point2D(Bb, tb);
            var point12 = new Point2D(Bb - middleTop, tb + tbh);
            var point22 = new Point2D(Bb - middleTop, h - tt - tth);
            var point32 = new Point2D(Bb - middleBottom, h - tt);
            var point31 = new Point2D(Bb - middleBottom, h);
            var point01 = new Point2D(middleBottom, h);
            var point00b = new Point2D(middleBottom, h - tt);
            var point02 = new Point2D(middleTop, h - tt - tth);
            var point01b = new Point2D(middleTop, tb + tbh);
            var point10b = new Point2D(UnitsNet.Length.Zero, tb);

            return new SenCompositeProfileDefinition
            {
                Name = source.Name,
                PolygonDefinitions = new[]
                {
                    new SenPolygonDefinition
                    {
                        Material = material,
                        Points = new[] { point00, point10, point11, point12, point22, point32, point31, point01, point00b, point02, point01b, point10b }
                    }
                }
            };
        }

        /// <summary>
        /// Outlines a T: a base Bs wide at y = 0 that widens by Bw on each side up to the underside
        /// of a top flange th thick at height H, with the flange Bh wide and centred over the base.
        /// </summary>
        private SenCompositeProfileDefinition CreateTSectionWithHaunchProfile(StructuralParametricCrossSection source, SenStructuralMaterial material)
        {
            const string message = "A parametric cross section with a T-section with Haunch shape should have 5 parameters: H; Bh; Bs; Bw; th";
            Guard.HasExactlyNElements(source.Parameters, 5, nameof(source.Parameters), message);

            var h = source.Parameters[0];
            var bh = source.Parameters[1];
            var bs = source.Parameters[2];
            var Bw = source.Parameters[3];
            var th = source.Parameters[4];
            // e.g. Bh = 1.0 and Bs = 0.3 give middle = 0.35, so the flange spans x -0.35 to 0.65
            // while the base spans 0 to 0.3.
            var middle = (bh - bs) / 2;

            var point00 = new Point2D(UnitsNet.Length.Zero, UnitsNet.Length.Zero);
            var point10 = new Point2D(bs, UnitsNet.Length.Zero);
            var point11 = new Point2D(bs + Bw, h - th);
            var point12 = new Point2D(bs + middle, h - th);
            var point22 = new Point2D(bs + middle, h);
            var point21 = new Point2D(-middle, h);
            var point20 = new Point2D(-middle, h - th);
            var point01 = new Point2D(-Bw, h - th);

            return new SenCompositeProfileDefinition
            {
                Name = source.Name,
                PolygonDefinitions = new[]
                {
                    new SenPolygonDefinition
                    {
                        Material = material,
                        Points = new[] { point00, point10, point11, point12, point22, point21, point20, point01 }
                    }
                }
            };
        }
    }
}
