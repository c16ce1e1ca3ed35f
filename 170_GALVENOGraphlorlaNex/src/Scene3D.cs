using System;
using System.Collections.Generic;
using System.Linq;

namespace GALVENO.GraphlorlaNex
{
  /// <summary>
  /// Scene of draw entities: additions and removals wait, per layer, until the scene is drawn;
  /// DrawEntities then moves the new entities to the held ones and drops the removed.
  /// </summary>
  public class Scene3D : IScene3D
  {
    private readonly List<Tuple<IDrawEntity, ILayer>> entities = new List<Tuple<IDrawEntity, ILayer>>();
    private readonly List<Tuple<IDrawEntity, ILayer>> newEntities = new List<Tuple<IDrawEntity, ILayer>>();
    private readonly List<IDrawEntity> removableEntities = new List<IDrawEntity>();

    public Scene3D()
    {
      Visible = true;
    }

    public bool Visible { get; set; }

    public void AddEntity(IDrawEntity drawEntity, ILayer layer)
    {
      newEntities.Add(Tuple.Create(drawEntity, layer));
    }

    public bool RemoveEntity(object dataElement)
    {
      bool removed = newEntities.RemoveAll(e => Equals(e.Item1.DataElement, dataElement)) > 0;
      foreach (var entity in entities.Where(e => Equals(e.Item1.DataElement, dataElement)))
      {
        if (!removableEntities.Contains(entity.Item1))
        {
          removableEntities.Add(entity.Item1);
          removed = true;
        }
      }

      return removed;
    }

    public void Clear()
    {
      foreach (var entity in entities)
      {
        if (!removableEntities.Contains(entity.Item1))
        {
          removableEntities.Add(entity.Item1);
        }
      }

      newEntities.Clear();
    }

    public IList<Tuple<IDrawEntity, ILayer>> GetNewEntityWithLayer()
    {
      return newEntities;
    }

    public IList<IDrawEntity> GetRemovableEntity()
    {
      return removableEntities;
    }

    public void DrawEntities()
    {
      RemoveEntities();
      entities.AddRange(newEntities);
      newEntities.Clear();
    }

    public void RemoveEntities()
    {
      entities.RemoveAll(e => removableEntities.Contains(e.Item1));
      removableEntities.Clear();
    }

    public IList<Tuple<IDrawEntity, ILayer>> GetEntity()
    {
      return entities;
    }
  }
}
