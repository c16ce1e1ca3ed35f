/*
 * Builds a new SenSolid3DPoint whose UnitX, UnitY and UnitZ are copied from the coordinate's X, Y
 * and Z, passing a null coordinate through as null instead of throwing.
 */
using CSInfrastructure.Converters;
using ModelExchanger.Tortetra.DataAccess.Models.Subtypes.Solid3D;
using ModelExchanger.Shared.Models.Interfaces;
using System;

namespace ModelExchanger.Tortetra.Conversion.Implementation.Converters.Solid3D
{
    public class CoordinateToSolid3DPointConverter : IModelConverterService<ICoordinate, SenSolid3DPoint>, ICoordinateToSolid3DPointConverter
    {
        public SenSolid3DPoint Convert(ICoordinate source)
        {
            if (source == null)
            {
                return null;
            }

            var destination = new SenSolid3DPoint
            {
                UnitX = source.X,
                UnitY = source.Y,
                UnitZ = source.Z,
            };
            return destination;
        }
    }
}
