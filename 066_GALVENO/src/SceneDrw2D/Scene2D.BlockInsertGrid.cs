/*
 * Lays out a two-dimensional array of scenes as a grid inside one insert. The constructor wraps
 * each non-empty scene in a child BlockInsert of a fresh root scene, stores the children in an
 * array of the input's shape, and attaches the root through RewriteScene. Each Draw renders the
 * root, then measures every child's drawn bounds. It computes one X offset per first index
 * (column) and one Y offset per second index (row), so that cells butt together plus the margin,
 * and writes those offsets into the children's Transforms. The root is drawn before the offsets
 * are written, so each draw shows the layout computed by the previous one.
 */
using System.Windows;
using System.Windows.Media;

namespace GALVENO.SceneDrw2D
{
    public partial class Scene2D
    {
        public class BlockInsertGrid : BlockInsert
        {
            /// <summary>
            /// The transform is a rotation followed by a translation, with no scale. Owner is set
            /// before RewriteScene, because RewriteScene regenerates the owner's boundary.
            /// </summary>
            internal BlockInsertGrid(Point insertPoint, double angle, double margin
                , Scene2D[,] blocks
                , Scene2D owner)
            {
                myMargin = margin;
                Matrix m = Matrix.Identity;
                m.Rotate(angle);
                m.Translate(insertPoint.X, insertPoint.Y);
                Transform = m;
                // Same shape as blocks; cells that are null or empty stay null here.
                myChildren = new BlockInsert[blocks.GetLength(0), blocks.GetLength(1)];
                Owner = owner;
                Scene2D root = new Scene2D();
                for (int i = 0; i < blocks.GetLength(0); i++)
                    for (int j = 0; j < blocks.GetLength(1); j++)
                    {
                        Scene2D s = blocks[i, j];
                        if (s != null && s.IsEmpty == false)
                        {
                            // Each child starts at the root's origin with unit scale; Draw later
                            // replaces its transform with the computed offset.
                            BlockInsert b = (BlockInsert)root.AddBlockInsert(s, 1.0, 0.0, new Point(0, 0));
                            myChildren[i, j] = b;
                        }
                    }
                RewriteScene(root);
            }

            /// <summary>
            /// Gap requested between cells, resolved through DependLength when drawing.
            /// </summary>
            double myMargin;
            BlockInsert[,] myChildren;

            /// <summary>
            /// Setting the flag also applies it to every child insert of the grid.
            /// </summary>
            public override bool Selectable
            {
                get => base.Selectable;
                set {
                    base.Selectable = value;
                    BlockInsert[,] arr2D = myChildren;
                    int loRow = arr2D.GetUpperBound(0);
                    int hiRow = arr2D.GetUpperBound(1);

                    for (int i = arr2D.GetLowerBound(0); i <= loRow; i++)
                    {
                        for (int j = arr2D.GetLowerBound(1); j <= hiRow; j++)
                        {
                            // Grid cells that were empty are null here, and the setter skips
                            // them.
                            if (arr2D[i, j] != null)
                                arr2D[i, j].Selectable = value;
                        }
                    }
                }
            }

            /// <summary>
            /// Accumulates the horizontal extent of one column. Valid stays false until a non-empty
            /// rectangle is merged, and X receives the translation computed for the column.
            /// </summary>
            struct ResItemH
            {
                public double Left;
                public double Right;
                public bool Valid;
                public double X;

                public double Width { get { return Right - Left; } }

                /// <summary>
                /// Widens the column to cover bo; the first non-empty rectangle seeds it, and empty
                /// ones are ignored.
                /// </summary>
                public void Union(GALVENO.GiCL2D.Rect2D bo)
                {
                    if (bo.IsEmpty)
                        return;
                    if (!Valid)
                    {
                        Left = bo.Left;
                        Right = bo.Right;
                        Valid = true;
                        return;
                    }
                    if (bo.Left < Left)
                        Left = bo.Left;
                    if (bo.Right > Right)
                        Right = bo.Right;
                }

                /// <summary>
                /// Moves Left out by m, so Width, and with it the column's share of the layout,
                /// grows by m.
                /// </summary>
                public void AddMargin(double m)
                {
                    if (Valid)
                        Left -= m;
                }
            }

            /// <summary>
            /// Vertical counterpart: tracks the greatest Top and the least Bottom of one row, with
            /// Y as the computed translation.
            /// </summary>
            struct ResItemV
            {
                public double Top;
                public double Bottom;
                public bool Valid;
                public double Y;

                public double Height { get { return Top - Bottom; } }


                public void Union(GALVENO.GiCL2D.Rect2D bo)
                {
                    if (bo.IsEmpty)
                        return;
                    if (!Valid)
                    {
                        Top = bo.Top;
                        Bottom = bo.Bottom;
                        Valid = true;
                        return;
                    }
                    if (bo.Top > Top)
                        Top = bo.Top;
                    if (bo.Bottom < Bottom)
                        Bottom = bo.Bottom;
                }

                /// <summary>
                /// Lowers Bottom by m, so Height grows by m.
                /// </summary>
                public void AddMargin(double m)
                {
                    if (Valid)
                        Bottom -= m;
                }
            }

            public override bool Draw(ISceneDC context)
            {
                ISceneDC blok = context.OpenSceneBlockDC(this);
                if (blok == null)
                    return false;

                Block.Draw(blok);
                // A zero margin skips the DependLength call.
                double marg = myMargin == 0.0 ? 0.0 : blok.DependLength(myMargin);
                ISceneDC[,] childdc = new ISceneDC[myChildren.GetLength(0), myChildren.GetLength(1)];
                // Opens a nested context for each child so its actual drawn boundary can be
                // measured; all of them stay open until the end of Draw.
                for (int i = 0; i < myChildren.GetLength(0); i++)
                    for (int j = 0; j < myChildren.GetLength(1); j++)
                    {
                        if (myChildren[i, j] != null)
                            childdc[i, j] = blok.OpenSceneBlockDC(myChildren[i, j]);
                    }
                ResItemH[] resh = new ResItemH[myChildren.GetLength(0)];
                ResItemV[] resv = new ResItemV[myChildren.GetLength(1)];
                for (int i = 0; i < childdc.GetLength(0); i++)
                {
                    for (int j = 0; j < childdc.GetLength(1); j++)
                    {
                        if (childdc[i, j] != null)
                        {
                            GALVENO.GiCL2D.Rect2D bo = childdc[i, j].ActualBoundary();
                            Matrix m = myChildren[i, j].Transform;
                            // The child's current translation is removed from the measured bounds,
                            // so the extent is independent of the offset applied last time.
                            bo.Move(-m.OffsetX, -m.OffsetY);
                            // Each cell contributes to its column (i) and to its row (j).
                            resh[i].Union(bo);
                            resv[j].Union(bo);
                        }
                    }
                }

                if (marg != 0.0)
                {
                    // отступ добавляется ко всем элементам после первого действительного
                    int k = 1;
                    // Example: for columns [empty, valid, valid], k stops at 2, so only index 2
                    // gets the margin; AddMargin also ignores invalid entries.
                    while (k < resh.Length && resh[k - 1].Valid == false)
                        k++;
                    for (; k < resh.Length; k++)
                        resh[k].AddMargin(marg);
                    // Rows use the same rule as columns.
                    k = 1;
                    while (k < resv.Length && resv[k - 1].Valid == false)
                        k++;
                    for (; k < resv.Length; k++)
                        resv[k].AddMargin(marg);
                }

                // The first valid column stays at X = 0, and its Right starts the running edge
                // last1.
                int j1 = 0;
                double last1 = 0.0;
                for (; j1 < resh.Length; j1++)
                {
                    if (resh[j1].Valid == true)
                    {
                        last1 = resh[j1].Right;
                        resh[j1].X = 0.0;
                        j1++;
                        break;
                    }
                }
                for (; j1 < resh.Length; j1++)
                    if (resh[j1].Valid == false)
                        continue;
                    else
                    {
                        // Each later valid column is shifted so its Right lands on last1 after
                        // adding its Width. For example, with first Right 10, a column spanning 2
                        // to 8 and margin 1 (Left becomes 1, Width 7): last1 is 17 and X is 9, so
                        // it spans 11 to 17, one unit after 10.
                        last1 += resh[j1].Width;
                        resh[j1].X = last1 - resh[j1].Right;
                    }
                // The first valid row stays at Y = 0, and its Top starts the running value last2.
                int i1 = 0;
                double last2 = 0.0;
                for (; i1 < resv.Length; i1++)
                {
                    if (resv[i1].Valid == true)
                    {
                        last2 = resv[i1].Top;
                        resv[i1].Y = 0.0;
                        i1++;
                        break;
                    }
                }
                for (; i1 < resv.Length; i1++)
                    if (resv[i1].Valid == false)
                        continue;
                    else
                    {
                        // Each later valid row is shifted so its Top equals last2 after adding its
                        // Height.
                        last2 += resv[i1].Height;
                        resv[i1].Y = last2 - resv[i1].Top;
                    }

                // сбрасываю в дочерние элементы
                for (int i = 0; i < childdc.GetLength(0); i++)
                    for (int j = 0; j < childdc.GetLength(1); j++)
                    {
                        // The whole child transform is replaced by a pure translation; cells
                        // without a child are skipped.
                        if (myChildren[i, j] != null)
                            myChildren[i, j].Transform = new Matrix(1.0, 0.0, 0.0, 1.0, resh[i].X, resv[j].Y);
                    }

                // The child contexts are closed before the grid's own block context.
                for (int i = 0; i < childdc.GetLength(0); i++)
                    for (int j = 0; j < childdc.GetLength(1); j++)
                    {
                        if (childdc[i, j] != null)
                            blok.CloseSceneBlockDC(childdc[i, j]);
                    }
                context.CloseSceneBlockDC(blok);
                return true;
            }

            /// <summary>
            /// A zero or negative margin marks the grid as output-dependent; otherwise the root
            /// scene decides.
            /// </summary>
            public override bool IsDependToOutput(ISceneDC context, DependtToOutputFlags flags)
            {
                if (myMargin <= 0.0)
                    return true;
                return base.IsDependToOutput(context, flags);
            }
        }
    }
}
