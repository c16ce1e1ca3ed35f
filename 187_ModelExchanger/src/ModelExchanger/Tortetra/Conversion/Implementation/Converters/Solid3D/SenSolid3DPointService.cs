/*
 * Registers points the same way as edges: each distinct point gets an index in a caller-owned
 * SenSolid3DPointMapData, and keys are kept in first-seen order for GetAll. Unlike edges, the
 * index is also written back onto the point, and PreparePointMap builds a whole map from a vertex
 * list.
 */
using System.Collections.Generic;
using CSInfrastructure.CodeContracts;
using ModelExchanger.Tortetra.DataAccess.Models.Subtypes.Solid3D;

namespace ModelExchanger.Tortetra.Conversion.Implementation.Converters.Solid3D
{
  public class SenSolid3DPointService : ISenSolid3DPointService
  {
    public SenSolid3DPointDictionaryValue AddWithReturn(SenSolid3DPoint data, SenSolid3DPointMapData mapData)
    {
      Guard.IsNotNull<SenSolid3DPoint>(data, nameof (data));
      Guard.IsNotNull<SenSolid3DPointMapData>(mapData, nameof (mapData));
      SenSolid3DPointDictionaryValue instanceData = this.GetInstanceData(data, mapData);
      if (instanceData != null)
        return instanceData;
      mapData.KeysInOrder.Add(data);
      SenSolid3DPointDictionaryValue pointDictionaryValue = new SenSolid3DPointDictionaryValue(data, mapData.Count);
      mapData.Add(data, pointDictionaryValue);
      // Writes the index onto the stored point object, so every holder of that reference sees it.
      // Only new entries reach this line, so a duplicate keeps the index of its first occurrence.
      pointDictionaryValue.Point.Index = new int?(pointDictionaryValue.Index);
      return pointDictionaryValue;
    }

    public bool ContainsKey(SenSolid3DPoint data, SenSolid3DPointMapData mapData)
    {
      Guard.IsNotNull<SenSolid3DPoint>(data, nameof (data));
      Guard.IsNotNull<SenSolid3DPointMapData>(mapData, nameof (mapData));
      return mapData.ContainsKey(data);
    }

    public SenSolid3DPointDictionaryValue GetInstanceData(SenSolid3DPoint data, SenSolid3DPointMapData mapData)
    {
      Guard.IsNotNull<SenSolid3DPoint>(data, nameof (data));
      Guard.IsNotNull<SenSolid3DPointMapData>(mapData, nameof (mapData));
      return !this.ContainsKey(data, mapData) ? (SenSolid3DPointDictionaryValue) null : mapData[data];
    }

    public int Count(SenSolid3DPointMapData mapData)
    {
      return mapData.Count;
    }

    public IList<SenSolid3DPoint> GetAll(SenSolid3DPointMapData mapData)
    {
      return mapData.KeysInOrder;
    }

    /// <summary>
    /// Vertices are added in list order. For [a, b, a] the map holds two entries, and both a's
    /// resolve to the first a's entry and index.
    /// </summary>
    public SenSolid3DPointMapData PreparePointMap(IList<SenSolid3DPoint> vertices)
    {
      SenSolid3DPointMapData pointMapData = new SenSolid3DPointMapData();
      foreach (SenSolid3DPoint vertex in (IEnumerable<SenSolid3DPoint>) vertices)
        this.AddWithReturn(vertex, pointMapData);
      return pointMapData;
    }
  }
}
