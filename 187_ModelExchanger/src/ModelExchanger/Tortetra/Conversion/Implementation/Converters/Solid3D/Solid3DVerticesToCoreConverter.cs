/*
 * Converts a list of SenSolid3DPoint vertices into Coordinates one by one through the injected
 * item converter. List order is kept, so the vertex indexes used by faces still point at the same
 * positions.
 */
using System.Collections.Generic;
using CSInfrastructure.CodeContracts;
using CSInfrastructure.Converters;
using ModelExchanger.AnalysisDataModel.Subtypes;
using ModelExchanger.Tortetra.DataAccess.Models.Subtypes.Solid3D;

namespace ModelExchanger.Tortetra.Conversion.Implementation.Converters.Solid3D
{
  public class Solid3DVerticesToCoreConverter : ISolid3DVerticesToCoreConverter, IModelConverterService<IList<SenSolid3DPoint>, IReadOnlyList<Coordinate>>
  {
    private readonly ISolid3DPointToICoordinateConverter itemConvertor;

    public Solid3DVerticesToCoreConverter(ISolid3DPointToICoordinateConverter itemConvertor)
    {
      this.itemConvertor = itemConvertor.IsNotNull<ISolid3DPointToICoordinateConverter>(nameof (itemConvertor));
    }

    public IReadOnlyList<Coordinate> Convert(IList<SenSolid3DPoint> source)
    {
      if (source == null)
        return (IReadOnlyList<Coordinate>) null;
      List<Coordinate> coordinateList = new List<Coordinate>();
      foreach (SenSolid3DPoint point in (IEnumerable<SenSolid3DPoint>) source)
        coordinateList.Add(this.itemConvertor.Convert(point));
      return (IReadOnlyList<Coordinate>) coordinateList;
    }
  }
}
