/*
 * Maps a SenSolid3DPoint's UnitX, UnitY and UnitZ onto a new Coordinate carrying a fixed name, and
 * returns null for a null point.
 */
using CSInfrastructure.Converters;
using ModelExchanger.AnalysisDataModel.Subtypes;
using ModelExchanger.Tortetra.DataAccess.Models.Subtypes.Solid3D;

namespace ModelExchanger.Tortetra.Conversion.Implementation.Converters.Solid3D
{
  public class Solid3DPointToICoordinateConverter : ISolid3DPointToICoordinateConverter, IModelConverterService<SenSolid3DPoint, Coordinate>
  {
    public Coordinate Convert(SenSolid3DPoint source)
    {
      if (source == null)
        return (Coordinate) null;
      return new Coordinate("Solid coordinate", source.UnitX, source.UnitY, source.UnitZ);
    }
  }
}
