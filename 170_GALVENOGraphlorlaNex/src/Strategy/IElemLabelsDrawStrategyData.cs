/*
 * Element label drawing data: an on/off flag and the points for 1D element labels.
 */
using GALVENO.Geometry3D;
using System.Collections.Generic;

namespace GALVENO.GraphlorlaNex.Strategy
{
  public interface IElemLabelsDrawStrategyData
  {
    bool DrawElementLabels { get; }
    IList<IPoint3D> GetListElem1DLabels();
  }
}
