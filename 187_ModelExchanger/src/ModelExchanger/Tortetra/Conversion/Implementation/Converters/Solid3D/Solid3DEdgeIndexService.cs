/*
 * Wraps the node indexes of one edge. The list keeps their order for the first and last ends, and
 * the dictionary answers membership tests when edges are chained into a loop.
 */
using System.Collections.Generic;
using System.Linq;
using CSInfrastructure.CodeContracts;

namespace ModelExchanger.Tortetra.Conversion.Implementation.Converters.Solid3D
{
  public class Solid3DEdgeIndexService
  {
    private Dictionary<int, int> map = new Dictionary<int, int>();
    private IList<int> list = (IList<int>) new List<int>();

    public Solid3DEdgeIndexService(IList<int> indexes)
    {
      Guard.IsNotNull<IList<int>>(indexes, nameof (indexes));
      // At least two indexes are required. Dictionary.Add throws on a repeated index, so an edge
      // whose two ends resolve to the same point cannot be wrapped.
      Guard.HasAtLeastNElements<int>((IEnumerable<int>) indexes, 2, nameof (indexes));
      foreach (int index in (IEnumerable<int>) indexes)
        this.AddIndex(index);
    }

    private void AddIndex(int index)
    {
      this.list.Add(index);
      this.map.Add(index, index);
    }

    public int GetFirst()
    {
      return this.list.First<int>();
    }

    public int GetLast()
    {
      return this.list.Last<int>();
    }

    public bool ContainsKey(int index)
    {
      return this.map.ContainsKey(index);
    }
  }
}
