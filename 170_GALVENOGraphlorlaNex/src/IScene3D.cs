/*
 * Scene holding draw entities paired with layers: entities are added with a layer, removed by
 * their data element, and listed as new, removable or all entries, with separate methods to draw
 * entities and to remove entities.
 */
using System;
using System.Collections.Generic;

namespace GALVENO.GraphlorlaNex
{
  public interface IScene3D
  {
    bool Visible { get; set; }

    void AddEntity(IDrawEntity drawEntity, ILayer layer);

    /// <summary>
    /// Removal is keyed on an object data element rather than the draw entity, and reports its
    /// outcome as a bool.
    /// </summary>
    bool RemoveEntity(object dataElement);

    void Clear();
    IList<Tuple<IDrawEntity, ILayer>> GetNewEntityWithLayer();
    IList<IDrawEntity> GetRemovableEntity();
    void DrawEntities();

    void RemoveEntities();

    IList<Tuple<IDrawEntity, ILayer>> GetEntity();
  }
}
