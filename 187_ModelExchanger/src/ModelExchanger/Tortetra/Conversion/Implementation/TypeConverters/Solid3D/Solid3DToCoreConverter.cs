/*
 * Converts a SEN solid into BoundaryRepresentationGeometry for the analysis model. One injected
 * converter turns the solid's vertices into core vertices, and another builds the faces from the
 * whole solid. The AutoMapper entry point delegates to a public overload that callers can also use
 * directly and that returns null for a null solid.
 */
using AutoMapper;
using CSInfrastructure.CodeContracts;
using CSInfrastructure.Helpers;
using JetBrains.Annotations;
using ModelExchanger.AnalysisDataModel.Enums;
using ModelExchanger.AnalysisDataModel.Models;
using ModelExchanger.AnalysisDataModel.Subtypes;
using ModelExchanger.Tortetra.Conversion.Implementation.Converters.Solid3D;
using ModelExchanger.Tortetra.DataAccess.Models.Subtypes.Solid3D;


namespace ModelExchanger.Tortetra.Conversion.Implementation.TypeConverters.Solid3D
{
    public sealed class Solid3DToCoreConverter : ITypeConverter<SenSolid3D, BoundaryRepresentationGeometry>
    {
        #region Fields

        private readonly ISolid3DToFacesConverter facesConverter;
        private readonly ISolid3DVerticesToCoreConverter verticesToCoreConverter;

        #endregion

        #region Constructor

        public Solid3DToCoreConverter([NotNull] ISolid3DToFacesConverter facesConverter,
                                      [NotNull] ISolid3DVerticesToCoreConverter verticesToCoreConverter)
        {
            this.facesConverter = Guard.IsNotNull(facesConverter, nameof(facesConverter));
            this.verticesToCoreConverter = Guard.IsNotNull(verticesToCoreConverter, nameof(verticesToCoreConverter));
        }

        #endregion

        #region ITypeConverter<SenSolid3D,BoundaryRepresentationGeometry> Members

        /// <summary>
        /// Destination and context are ignored; each call builds a new geometry.
        /// </summary>
        public BoundaryRepresentationGeometry Convert(SenSolid3D source,
                                                      BoundaryRepresentationGeometry destination,
                                                      ResolutionContext context)
        {
            return Convert(source);
        }

        #endregion

        [CanBeNull]
        public BoundaryRepresentationGeometry Convert([CanBeNull] SenSolid3D source)
        {
            if (source == null)
            {
                return null;
            }

            // Arguments are evaluated left to right, so vertices are converted before faces. The
            // vertex converter sees only source.Vertices, while the face converter gets the full
            // solid.
            return new BoundaryRepresentationGeometry(verticesToCoreConverter.Convert(source.Vertices),
                                                      facesConverter.Convert(source));
        }
    }
}
