/*
 * Keeps one set of display flags (selected, highlighted, selectable, visible, flicker, 3D colour)
 * for a group of drawing entities and copies each flag onto those entities whenever it is set. The
 * group is made of the loose entities in Entities and the entities inside each block in Blocks.
 * Labels is never read by any member here. Each property setter stores its value in a backing
 * field, then calls a private method that walks both collections. Because of this, the getters
 * report the last value set, not the current state of the entities.
 */
using System.Collections.Generic;
using GALVENO.GraphlorlaNex;
using GALVENO.GraphlorlaNex.GraphicEntities;
using GALVENO.Geometry3D;
using System.Windows.Media;

namespace GALVENO.PresentationStrategy
{
    public class DrawEntity : IDrawEntity
    {
        //private fields
        private bool entitySelected = false;
        private bool entityHighlighted = false;
        /// <summary>
        /// Nothing is pushed to the entities at construction, so this starts false whatever the
        /// entities themselves show, until Visible is first set.
        /// </summary>
        private bool visible = false;
        private Color model3DColor;
        private bool canFlick = false;
        private bool entitySelectable = true;

        //properties
        public List<IEntity> Entities { get; set; }
        /// <summary>
        /// Every propagation method reaches the entities of a block through block.Entities, one
        /// level deep.
        /// </summary>
        public List<IBlock> Blocks { get; set; }
        public List<ILabel> Labels { get; set; }
        public object DataElement { get; set; }
        public bool EntitySelected
        {
            get { return entitySelected; }
            // The setter pushes even when the value is unchanged. Entities added to the
            // collections after a set do not receive the value.
            set
            {
                entitySelected = value;
                EntitySelection(value);
            }
        }
        public bool EntityHighlighted
        {
            get { return entityHighlighted; }
            set
            {
                entityHighlighted = value;
                EntityHighlight(value);
            }
        }
        public bool EntitySelectable
        {
            get { return entitySelectable; }
            // This flag gates the selection, highlight and flicker methods. Changing it does not
            // undo values those methods already wrote.
            set
            {
                entitySelectable = value;
                MakeEntitiesSelectable(value);
            }
        }
        public bool Visible
        {
            get { return visible; }
            set
            {
                visible = value;
                MakeEntiesVisible(visible);
            }
        }
        public Color Color3DMode
        {
            get { return model3DColor; }
            set
            {
                model3DColor = value;
                MakeColor3DMode(value);
            }
        }
        public bool CanFlick
        {
            get { return canFlick; }
            set
            {
                canFlick = value;
                SetEntityFlicker(value);
            }
        }


        //constructor
        public DrawEntity()
        {
            Initialize();
        }


        /// <summary>
        /// Make entities get back their color.
        /// </summary>
        public void MakeEntityColorMode()
        {
            // Entities and Blocks must not be null here or in any propagation method, or foreach
            // throws NullReferenceException. Initialize guarantees this only until the lists are
            // replaced through their setters.
            foreach (IEntity entity in Entities)
            {
                entity.Color = entity.EntityColor;
            }
            foreach(IBlock block in Blocks)
            {
                foreach(IEntity entity in block.Entities)
                {
                    entity.Color = entity.EntityColor;
                }
            }
        }

        /// <summary>
        /// Make entity selected.
        /// </summary>
        /// <param name="entitySelection"></param>
        private void EntitySelection(bool entitySelection)
        {
            // Only entities that are selectable at the moment of the call change. For example,
            // after EntitySelectable = false, setting EntitySelected = true leaves every entity
            // unselected while this getter returns true.
            foreach (IEntity entity in Entities)
            {
                if(entity.Selectable)
                {
                    entity.EntitySelected = entitySelection;
                }              
            }
            foreach (IBlock block in Blocks)
            {
                foreach (IEntity entity in block.Entities)
                {
                    if (entity.Selectable)
                    {
                        entity.EntitySelected = entitySelection;
                    }
                }
            }
        }

        /// <summary>
        /// Make entity highlighted.
        /// </summary>
        /// <param name="entityHighlight"></param>
        private void EntityHighlight(bool entityHighlight)
        {
            foreach (IEntity entity in Entities)
            {
                // The same Selectable filter as selection applies, so non-selectable entities keep
                // their own highlight state.
                if (entity.Selectable)
                {
                    entity.EntityHighlighted = entityHighlight;
                }
            }
            foreach (IBlock block in Blocks)
            {
                foreach (IEntity entity in block.Entities)
                {
                    if (entity.Selectable)
                    {
                        entity.EntityHighlighted = entityHighlight;
                    }
                }
            }
        }

        private void MakeEntiesVisible(bool visible)
        {
            foreach (IEntity entity in Entities)
            {
                // When showing, top-level overlay lines are skipped and keep their own visibility.
                // When hiding, they are hidden like everything else.
                if (visible && entity is ISceneOverlayLine)
                    continue;

                entity.Visible = visible;
            }
            foreach (IBlock block in Blocks)
            {
                // Block entities get the value with no overlay-line check.
                foreach (IEntity entity in block.Entities)
                {
                    entity.Visible = visible;
                }
            }
        }

        private void MakeColor3DMode(Color color)
        {
            // Unlike selection, highlight and flicker, the 3D colour is applied to every entity
            // whatever its Selectable flag.
            foreach (IEntity e in Entities)
            {
                e.Color3DMode = color;
            }
            foreach (IBlock block in Blocks)
            {
                foreach (IEntity entity in block.Entities)
                {
                    entity.Color3DMode = color;
                }
            }
        }

        /// <summary>
        /// To make entity flick.
        /// </summary>
        /// <param name="canFlick"></param>
        private void SetEntityFlicker(bool canFlick)
        {
            foreach (IEntity e in Entities)
            {
                // Flicker follows the same selectable-only rule, so toggling selectability
                // afterwards does not stop an entity that is already flickering.
                if (e.Selectable)
                {
                    e.CanFlick = canFlick;
                }
            }
            foreach (IBlock block in Blocks)
            {
                foreach (IEntity entity in block.Entities)
                {
                    if (entity.Selectable)
                    {
                        entity.CanFlick = canFlick;
                    }
                }
            }
        }

        /// <summary>
        /// To make entities selectable.
        /// </summary>
        /// <param name="selectable"></param>
        private void MakeEntitiesSelectable(bool selectable)
        {
            foreach (IEntity e in Entities)
            {
                // No filter is applied here because this is the flag the other methods check.
                e.Selectable = selectable;
            }
            foreach (IBlock block in Blocks)
            {
                foreach (IEntity entity in block.Entities)
                {
                    entity.Selectable = selectable;
                }
            }
        }

        /// <summary>
        /// Initialize Default settings.
        /// </summary>
        private void Initialize()
        {
            // Fresh empty lists make every propagation method do nothing until entities or blocks
            // are added.
            Entities = new List<IEntity>();
            Blocks = new List<IBlock>();
            Labels = new List<ILabel>();
            entitySelected = false;
            entityHighlighted = false;
            canFlick = false;
            entitySelectable = true;
        }

    }
}
