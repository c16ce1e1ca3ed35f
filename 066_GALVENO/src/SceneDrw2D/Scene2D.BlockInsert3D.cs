/*
 * Combines an optional 2D scene and an optional 3D scene in one insert, both placed by the same 2D
 * Transform, with the 3D scene flattened through the Projection matrix. Drawing opens one block
 * context and draws the 2D scene into it. It then wraps that context in a DrawingContext3D with
 * Projection and draws the 3D scene. The 3D scene's projected boundary is cached and cleared
 * whenever Projection is assigned. Name, layer and default properties use the local value first,
 * then the 3D scene's, then the 2D scene's.
 */
using System.Windows.Media;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Media.Media3D;
using System.Windows.Controls;
using GALVENO.GiCL2D;

namespace GALVENO.SceneDrw2D
{
    public partial class Scene2D
    {
        // блок вставки состоит из двумерного чертежа и трехмерного чертежа
        public class BlockInsert3D : IBlockInsert, ISceneItem
        {
            Matrix3D myProjectionMatrix;
            /// <summary>
            /// Assigning a projection clears the cached projected boundary, which Boundary
            /// recomputes on its next read.
            /// </summary>
            public Matrix3D Projection
            {
                get { return myProjectionMatrix; }
                set
                {
                    myProjectionMatrix = value;
                    myBoundary3Dprojection = Rect2D.Empty; // сброс boundary трехмерного чертежа                             
                }
            }

            /// <summary>
            /// Set only by the constructor; unlike Block, RewriteScene never replaces it.
            /// </summary>
            GALVENO.SceneDrw3D.Scene3D block3d;
            /// <summary>
            /// Трехмерный чертеж
            /// </summary>
            public GALVENO.SceneDrw3D.Scene3D Block3D { get { return block3d; } }

            /// <summary>
            /// No 2D block at first; AddBlockInsert3D attaches one after adding the item, using an
            /// empty Scene2D when no base drawing is given. Projection is assigned through its
            /// property, so the boundary cache starts empty.
            /// </summary>
            internal BlockInsert3D(
                Matrix transformation // Матрица трансформации
                , GALVENO.SceneDrw3D.Scene3D block3D // Трехмерный чертеж
                , Matrix3D projection // Матрица проецирования трехмерного чертежа на двумерную плоскость
                , string name // Имя объекта
                                )
            {
                Block = null; // блок вставки двумерного чертежа отсутствует
                this.block3d = block3D;
                Transform = transformation;
                Projection = projection;
                myName = name;
                myDefaultPen = null;
                myDefaultBrush = null;
                myDefaultTextHeight = 0.0;
                myDefaultFontPattern = null;
                myDefaultDimPattern = null;
                Atomized = true;
            }

            /// <summary>
            /// Identity transform and projection with no name.
            /// </summary>
            internal BlockInsert3D(GALVENO.SceneDrw3D.Scene3D block3D) : this(Matrix.Identity, block3D, Matrix3D.Identity, "") { }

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


            public IList<object> PresenterTags { get; set; }

            public virtual bool Selectable { get; set; }

            /// <summary>
            /// Cached projection of the 3D scene's bounds; Rect2D.Empty means it has not been
            /// computed.
            /// </summary>
            Rect2D myBoundary3Dprojection;

            public virtual Rect2D Boundary
            {
                get
                {
                    // Unions the transformed 2D bounds with the transformed 3D projection. A
                    // projection that computes as empty is recomputed on every read, because empty
                    // is also the not-yet-cached marker.
                    Rect2D res = Rect2D.Empty;
                    if (Block != null)
                        res = Rect2D.Transform((Rect2D)Block.Bounds, Transform);
                    if (Block3D != null)
                    {
                        if (myBoundary3Dprojection.IsEmpty)
                            myBoundary3Dprojection = Block3D.MakeBoundaryProjection(Projection);
                        if (myBoundary3Dprojection.IsEmpty == false)
                        {
                            // res is still empty when there is no 2D block, so the first rectangle
                            // is assigned rather than unioned.
                            if (res.IsEmpty)
                                res = Rect2D.Transform(myBoundary3Dprojection, Transform);
                            else
                                res.Union(Rect2D.Transform(myBoundary3Dprojection, Transform));
                        }
                    }

                    return res;
                }
            }

            /// <summary>
            /// A missing 2D block is not a failure here. Each part is drawn if present, 2D before
            /// 3D, into the same block context.
            /// </summary>
            public virtual bool Draw(ISceneDC context)
            {
                ISceneDC blok = context.OpenSceneBlockDC(this);
                if (blok == null)
                    return false;

                if (Block != null)
                {
                    Block.Draw(blok);
                }
                if (Block3D != null)
                {
                    Draw3D(blok, Projection, Block3D);
                }
                context.CloseSceneBlockDC(blok);
                return true;
            }

            public virtual bool IsDependToOutput(ISceneDC context, DependtToOutputFlags flags)
            {
                // Either part can make the insert output-dependent. The 3D scene is checked
                // through a DrawingContext3D built from the caller's context and Projection. With
                // neither part present the result is false.
                if ((Block != null) && (Block.IsDependToOutput(context, flags)))
                    return true;
                if (Block3D != null)
                {
                    GALVENO.SceneDrw3D.DrawingContext3D c = new GALVENO.SceneDrw3D.DrawingContext3D(context, this.Projection);
                    if (Block3D.IsDependToOutput(c, flags))
                        return true;
                }
                return false;
            }

            // Чертеж...
            public Scene2D Block { get; protected set; }

            // Матрица трансформасции...
            public Matrix Transform { get; set; }

            protected string myName;
            /// <summary>
            /// Local name, then 3D scene name, then 2D scene name; null and empty both count as
            /// unset.
            /// </summary>
            public string Name
            {
                get
                {
                    if (!string.IsNullOrEmpty(myName))
                        return myName;
                    if (Block3D != null && !string.IsNullOrEmpty(Block3D.Name))
                        return Block3D.Name;
                    if (Block != null && !string.IsNullOrEmpty(Block.Name))
                        return Block.Name;
                    return "";
                }
            }

            protected string myLayerName;

            /// <summary>
            /// Same priority chain as Name; the result can be null or empty when none of the three
            /// is set.
            /// </summary>
            public string LayerName
            {
                get
                {
                    // если свойство не задано в блоке вставки, 
                    // берем свойство матери блока
                    var res = myLayerName;
                    if (Block3D != null && string.IsNullOrEmpty(res))
                        res = Block3D.LayerName;
                    if (Block != null && string.IsNullOrEmpty(res))
                        res = Block.LayerName;

                    return res;
                }
                set
                {
                    myLayerName = value;
                }
            }

            Pen myDefaultPen;
            /// <summary>
            /// Local, then 3D scene, then 2D scene; null if all are unset. The brush, text height
            /// (where 0.0 means unset) and pattern getters below follow the same order.
            /// </summary>
            public Pen DefaultPen
            {
                get
                {
                    Pen d = myDefaultPen;
                    if (Block3D != null && d == null)
                        d = Block3D.DefaultPen;
                    if (Block != null && d == null)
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
                    if (Block3D != null && d == null)
                        d = Block3D.DefaultBrush;
                    if (Block != null && d == null)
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
                    if (Block3D != null && d == 0.0)
                        d = Block3D.DefaultTextHight;
                    if (Block != null && d == 0.0)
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
                    if (Block3D != null && d == null)
                        d = Block3D.DefaultFontPattern;
                    if (Block != null && d == null)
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
                    if (Block3D != null && d == null)
                        d = Block3D.DefaultDimPattern;
                    if (Block != null && d == null)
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
            /// Empty only when every present part is empty; having no parts at all also counts as
            /// empty.
            /// </summary>
            public bool IsEmpty
            {
                get
                {
                    if (Block != null)
                        if (Block.IsEmpty == false)
                            return false;
                    if (Block3D != null)
                        if (Block3D.IsEmpty == false)
                            return false;
                    return true;
                }
            }

            /// <summary>
            /// Replaces only the 2D part. The registration moves between scenes and Owner's
            /// boundary is regenerated, so Owner must already be set.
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

            /// <summary>
            /// Wraps the block context in a 3D drawing context that carries projection, then lets
            /// the 3D scene draw itself into it.
            /// </summary>
            private void Draw3D(ISceneDC blokDC, Matrix3D projection, GALVENO.SceneDrw3D.Scene3D block3D)
            {
                var c = new GALVENO.SceneDrw3D.DrawingContext3D(blokDC, projection);
                block3D.Draw(c);
            }
        }
    }
}
