// Stand-in for the viewport control and layers of the Eyeshot 3D engine (devDept.Eyeshot): a
// model that keeps the entities and layers added to it. It draws nothing. No registry serves the
// engine.
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using devDept.Eyeshot.Entities;

namespace devDept.Eyeshot
{
    public class Layer
    {
        public Layer(string name)
        {
            Name = name;
        }

        public string Name { get; set; }
        public Color Color { get; set; } = Color.Black;
        public bool Visible { get; set; } = true;
    }

    public class LayerKeyedCollection : List<Layer>
    {
        public Layer this[string name] => this.FirstOrDefault(l => l.Name == name);

        public bool Contains(string name) => this[name] != null;
    }

    public class EntityList : List<Entity>
    {
        /// <summary>
        /// Adds the entity on the named layer.
        /// </summary>
        public void Add(Entity entity, string layerName)
        {
            entity.LayerName = layerName;
            Add(entity);
        }
    }

    /// <summary>
    /// The viewport control: the entities and layers it shows.
    /// </summary>
    public class Model
    {
        public Model()
        {
            Layers.Add(new Layer("Default"));
        }

        public EntityList Entities { get; } = new EntityList();
        public LayerKeyedCollection Layers { get; } = new LayerKeyedCollection();

        /// <summary>
        /// Times the view was asked to redraw.
        /// </summary>
        public int InvalidateCount { get; private set; }

        public void Invalidate() => InvalidateCount++;
    }
}
