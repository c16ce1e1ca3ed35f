/*
 * Converts BoundaryRepresentationGeometry back into a SenSolid3D. All geometry work is done by the
 * injected planes converter, whose single result supplies the solid's vertices, edges and planes.
 * The AutoMapper entry point ignores destination and context and delegates to the public overload,
 * which returns null for a null geometry.
 */
using AutoMapper;
using CSInfrastructure.CodeContracts;
using JetBrains.Annotations;
using ModelExchanger.AnalysisDataModel.Subtypes;
using ModelExchanger.Tortetra.Conversion.Implementation.Converters.Solid3D;
using ModelExchanger.Tortetra.DataAccess.Models.Subtypes.Solid3D;

namespace ModelExchanger.Tortetra.Conversion.Implementation.TypeConverters.Solid3D
{
    public sealed class Solid3DToSenConverter : ITypeConverter<BoundaryRepresentationGeometry, SenSolid3D>
    {
        #region Fields

        private readonly ISolid3DPlanesToSenConverter solid3DPlanesToSenConverter;

        #endregion

        #region Constructor

        public Solid3DToSenConverter([NotNull] ISenSolid3DEdgeService edgeService,
                                     [NotNull] ISolid3DVerticesToSenConverter verticesToSenConverter,
                                     [NotNull] ISolid3DPlanesToSenConverter solid3DPlanesToSenConverter)
        {
            this.solid3DPlanesToSenConverter = Guard.IsNotNull(solid3DPlanesToSenConverter, nameof(solid3DPlanesToSenConverter));
        }

        #endregion

        #region ITypeConverter<BoundaryRepresentationGeometry,SenSolid3D> Members

        public SenSolid3D Convert(BoundaryRepresentationGeometry source,
                                  SenSolid3D destination,
                                  ResolutionContext context)
        {
            return Convert(source);
        }

        #endregion

        [CanBeNull]
        public SenSolid3D Convert([CanBeNull] BoundaryRepresentationGeometry source)
        {
            if (source == null)
            {
                return null;
            }

            var planeConversion = this.solid3DPlanesToSenConverter.Convert(source);
            // A null conversion result fails here, before its members are read for the new solid.
            Guard.IsNotNull(planeConversion, nameof(planeConversion));

            // Vertices, edges and planes are all taken from that one result; nothing else on
            // source is read.
            var sen = new SenSolid3D
                      {
                          Vertices = planeConversion.Vertexes,
                          Edges = planeConversion.Edges,
                          Planes = planeConversion.Planes
                      };

            return sen;
        }
    }
}
