/*
 * Keeps an insertion-ordered, de-duplicated registry of edges in a caller-owned
 * SenSolid3DEdgeMapData. The service holds no state of its own, so one map must be reused across
 * calls for edge indexes to stay consistent.
 */
using CSInfrastructure.CodeContracts;
using ModelExchanger.Tortetra.DataAccess.Models.Subtypes.Solid3D;
using System.Collections.Generic;

namespace ModelExchanger.Tortetra.Conversion.Implementation.Converters.Solid3D
{
    public class SenSolid3DEdgeService : ISenSolid3DEdgeService
  {
    public SenSolid3DEdgeDictionaryValue AddWithReturn(SenSolid3DEdge data, SenSolid3DEdgeMapData mapData)
    {
      Guard.IsNotNull<SenSolid3DEdge>(data, nameof (data));
      Guard.IsNotNull<SenSolid3DEdgeMapData>(mapData, nameof (mapData));
      // An edge already in the map returns its stored value and first index, and nothing is
      // appended.
      SenSolid3DEdgeDictionaryValue instanceData = this.GetInstanceData(data, mapData);
      if (instanceData != null)
        return instanceData;
      mapData.KeysInOrder.Add(data);
      // The index is read after appending to KeysInOrder and before adding the map entry. It must
      // match the edge's position in the GetAll list, because readers later look edges up there by
      // position.
      SenSolid3DEdgeDictionaryValue edgeDictionaryValue = new SenSolid3DEdgeDictionaryValue(data, mapData.Count);
      mapData.Add(data, edgeDictionaryValue);
      return edgeDictionaryValue;
    }

    public bool ContainsKey(SenSolid3DEdge data, SenSolid3DEdgeMapData mapData)
    {
      Guard.IsNotNull<SenSolid3DEdge>(data, nameof (data));
      Guard.IsNotNull<SenSolid3DEdgeMapData>(mapData, nameof (mapData));
      return mapData.ContainsKey(data);
    }

    public SenSolid3DEdgeDictionaryValue GetInstanceData(SenSolid3DEdge data, SenSolid3DEdgeMapData mapData)
    {
      Guard.IsNotNull<SenSolid3DEdge>(data, nameof (data));
      Guard.IsNotNull<SenSolid3DEdgeMapData>(mapData, nameof (mapData));
      return !this.ContainsKey(data, mapData) ? (SenSolid3DEdgeDictionaryValue) null : mapData[data];
    }

    public int Count(SenSolid3DEdgeMapData mapData)
    {
      return mapData.Count;
    }

    public IList<SenSolid3DEdge> GetAll(SenSolid3DEdgeMapData mapData)
    {
      return mapData.KeysInOrder;
    }
  }
}
