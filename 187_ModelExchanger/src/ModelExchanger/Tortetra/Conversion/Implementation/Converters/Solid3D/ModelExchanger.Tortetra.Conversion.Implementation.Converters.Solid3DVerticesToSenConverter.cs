/*
 * Converts a list of coordinates into Sen solid 3D points by passing each coordinate, in order, to
 * the injected per-item converter, so the output has one point per input coordinate. The item
 * converter must be non-null at construction. A null source returns null rather than an empty
 * list, while an empty source gives an empty list.
 */
using System.Collections.Generic;
using CSInfrastructure.CodeContracts;
using ModelExchanger.Tortetra.DataAccess.Models.Subtypes.Solid3D;
using ModelExchanger.Shared.Models.Interfaces;

namespace ModelExchanger.Tortetra.Conversion.Implementation.Converters.Solid3D
{
    /// <summary>
    /// Converts coordinates to Sen solid 3D points
    /// </summary>
    public class Solid3DVerticesToSenConverter : ISolid3DVerticesToSenConverter
    {
        private readonly ICoordinateToSolid3DPointConverter itemConvertor;

        /// <summary>
        ///     Constructor with itemconvertor
        /// </summary>
        /// <param name="itemConvertor"></param>
        public Solid3DVerticesToSenConverter(ICoordinateToSolid3DPointConverter itemConvertor)
        {
            this.itemConvertor = Guard.IsNotNull(itemConvertor, nameof(itemConvertor));
        }

        /// <summary>
        /// Convert
        /// </summary>
        /// <param name="source"></param>
        /// <returns></returns>
        public IList<SenSolid3DPoint> Convert(IReadOnlyList<ICoordinate> source)
        {
            if (source == null)
            {
                return null;
            }

            var senVertices = new List<SenSolid3DPoint>();
            foreach (var coordinate in source)
            {
                senVertices.Add(itemConvertor.Convert(coordinate));
            }

            return senVertices;
        }
    }
}
