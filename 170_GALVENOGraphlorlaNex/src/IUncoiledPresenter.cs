/*
 * Maps a model item to its uncoiled counterpart, and rebuilds uncoiled dimensions from a list of
 * points on lines, returning the resulting model items.
 */
using System.Collections.Generic;

namespace GALVENO.GraphlorlaNex
{
  public interface IUncoiledPresenter
  {
    GALVENO.DataModel.IModelItem GetUncoiledObject(GALVENO.DataModel.IModelItem originalObject);

    List<GALVENO.DataModel.IModelItem> RefreshUncoiledDimension(IList<GALVENO.Geometry3D.IPointOnLine> uncoiledPointOnLineList);
  }
}
