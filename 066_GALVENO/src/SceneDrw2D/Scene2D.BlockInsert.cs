/*
 * Places a whole Scene2D inside another scene through a transform matrix. Properties not set
 * locally fall back to the inserted scene. Block is attached through RewriteScene, which moves the
 * owner registration from the old scene to the new one and asks Owner to rebuild its boundary, so
 * Owner must be set first; AddItem does that. Name, tooltip, layer, pen, brush, text height and
 * patterns each use a local value first and the block's value otherwise. Drawing opens a block
 * context on the caller's context, draws the inserted scene into it and closes it.
 */
using System;
using System.Windows;
using System.Windows.Media;

namespace GALVENO.SceneDrw2D
{
    public partial class Scene2D
    {
        //The element places and transforms the component of the scene... The coordinates of the subordinate base is transformed with matrix coordinates of the parent...
        public class BlockInsert : IBlockInsert, ISceneItem
        {
            /// <summary>
            /// Starts with no block and with every local default empty (null or 0.0), so each
            /// getter falls back to the block until a local value is set. Atomized starts true.
            /// </summary>
            internal BlockInsert(
                Matrix transformation // Матрица трансформации
                , string name // Имя объекта
                , String layerName)
            {
                Block = null; // блок вставки отсутствует
                Transform = transformation;
                myName = name;
                myDefaultPen = null;
                myDefaultBrush = null;
                myDefaultTextHeight = 0.0;
                myDefaultFontPattern = null;
                myDefaultDimPattern = null;
                Atomized = true;

                myLayerName = layerName;
            }

            /// <summary>
            /// Identity transform with empty name and layer.
            /// </summary>
            internal BlockInsert() : this(Matrix.Identity, "", "") { }

            // Владелец вставки блока
            public Scene2D Owner { get; set; }

            // Tag со значением произвольного типа
            public object Tag { get; set; }

            object myToolTip;
            /// <summary>
            /// An explicit tooltip wins; otherwise a non-empty Name is shown, else null.
            /// </summary>
            public object ToolTip
            {
                get
                {
                    if (myToolTip != null)
                        return myToolTip;
                    if (Name != "")
                        return Name;
                    return null;
                }
                set
                {
                    myToolTip = value;
                }
            }

            public virtual bool Selectable { get; set; }

            // Чертеж...
            public Scene2D Block { get; protected set; }

            // Матрица трансформасции...
            public Matrix Transform { get; set; }

            protected string myName;
            /// <summary>
            /// Local name first, then the block's name. With neither a local name nor a block the
            /// result is an empty string.
            /// </summary>
            public string Name
            {
                get
                {
                    if (myName != "")
                        return myName;
                    if (Block == null)
                        return "";
                    return Block.Name;
                }
            }

            protected string myLayerName;

            /// <summary>
            /// An empty or null local layer name reads the block's, so a block must be attached
            /// before reading it in that case.
            /// </summary>
            public string LayerName
            {
                get
                {
                    // если свойство не задано в блоке вставки, 
                    // берем свойство матери блока
                    if (string.IsNullOrEmpty(myLayerName))
                    {
                        return Block.LayerName;
                    }
                    return myLayerName;
                }
                set
                {
                    myLayerName = value;
                }
            }

            Pen myDefaultPen;
            /// <summary>
            /// Local pen if set, else the inserted scene's DefaultPen. The brush and both patterns
            /// below follow the same rule, and each needs Block when the local value is null.
            /// </summary>
            public Pen DefaultPen
            {
                get
                {
                    Pen d = myDefaultPen;
                    if (d == null)
                        d = Block.DefaultPen;
                    return d;
                }
                set
                {
                    myDefaultPen = value;
                }
            }

            Brush myDefaultBrush;
            public Brush DefaultBrush
            {
                get
                {
                    Brush d = myDefaultBrush;
                    if (d == null)
                        d = Block.DefaultBrush;
                    return d;
                }
                set
                {
                    myDefaultBrush = value;
                }
            }

            double myDefaultTextHeight;
            public double DefaultTextHeight
            {
                get
                {
                    double d = myDefaultTextHeight;
                    // 0.0 means unset here, so a local height of exactly 0.0 cannot override the
                    // block's.
                    if (d == 0.0)
                        d = Block.DefaultTextHight;
                    return d;
                }
                set
                {
                    myDefaultTextHeight = value;
                }
            }

            FontPattern myDefaultFontPattern;
            public FontPattern DefaultFontPattern
            {
                get
                {
                    FontPattern d = myDefaultFontPattern;
                    if (d == null)
                        d = Block.DefaultFontPattern;
                    return d;
                }
                set
                {
                    myDefaultFontPattern = value;
                }
            }

            DimPattern myDefaultDimPattern;
            public DimPattern DefaultDimPattern
            {
                get
                {
                    DimPattern d = myDefaultDimPattern;
                    if (d == null)
                        d = Block.DefaultDimPattern;
                    return d;
                }
                set
                {
                    myDefaultDimPattern = value;
                }
            }

            public bool Atomized { get; set; }

            /// <summary>
            /// No block counts as empty; otherwise the inserted scene decides.
            /// </summary>
            public virtual bool IsEmpty
            {
                get
                {
                    if (Block == null)
                        return true;
                    return Block.IsEmpty;
                }
            }

            /// <summary>
            /// The inserted scene's scaled Bounds is mapped through Transform, so moving or
            /// rotating the insert moves its box with it.
            /// </summary>
            public virtual GALVENO.GiCL2D.Rect2D Boundary
            {
                get
                {
                    if (Block == null)
                        return GALVENO.GiCL2D.Rect2D.Empty;

                    return GALVENO.GiCL2D.Rect2D.Transform((GALVENO.GiCL2D.Rect2D)Block.Bounds, Transform);
                }
            }

            /// <summary>
            /// Giving the same scene again is a no-op. Otherwise the registration moves from the
            /// old scene to the new one and Owner's boundary is regenerated, since this item's
            /// bounds changed. Owner must not be null at that point.
            /// </summary>
            public void RewriteScene(Scene2D scene)
            {
                if (scene != Block)
                {
                    if (Block != null)
                        Block.UnregistreOwner(this);

                    Block = scene;
                    if (Block != null)
                        Block.RegistreOwner(this);

                    Owner.RegenerateBoundary();
                }
            }

            public virtual bool Draw(ISceneDC context)
            {
                // OpenSceneBlockDC receives this insert, so the nested context can take Transform
                // and the local defaults from it.
                ISceneDC blok = context.OpenSceneBlockDC(this);
                if (blok == null)
                    return false;
                if (Block == null)
                    return false;
                Block.Draw(blok);

                context.CloseSceneBlockDC(blok);
                return true;
            }

            public virtual bool IsDependToOutput(ISceneDC context, DependtToOutputFlags flags)
            {
                // With no block the insert is reported as output-dependent; otherwise any
                // dependent item in the inserted scene makes it dependent.
                if (Block == null)
                    return true;
                return Block.IsDependToOutput(context, flags);
            }
        }
    }
}
