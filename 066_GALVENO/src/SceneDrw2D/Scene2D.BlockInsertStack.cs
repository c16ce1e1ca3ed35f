/*
 * Arranges a sequence of scenes one after another along a horizontal or a vertical line inside one
 * insert. The constructor wraps each non-empty scene in a child BlockInsert of a new root scene,
 * keeps the given order, and attaches the root through RewriteScene. Each Draw renders the root,
 * then measures every child's drawn bounds through a nested context. It rewrites each child's
 * Transform so the child follows the previous one by its width or height plus the margin, aligned
 * on the edge or centre chosen by the Orientation flags. The first child keeps its place and
 * defines the start edge and the alignment line.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Media;

namespace GALVENO.SceneDrw2D
{
    public partial class Scene2D
    {
        public class BlockInsertStack : BlockInsert
        {
            // Конструктор создания стека с прямым порядком рисования
            // insertPoint - точка вставки контейнера
            // angle - угол вставки
            // margin - отступ между блоками
            // orient - ориентация распространения
            // blocks - блоки в порядке вставки
            // owner - сцена владелец или владелец в котором вставлен контейнер
            internal BlockInsertStack(Point insertPoint, double angle, double margin, BlockInsertStack.Orientation orientation
                , IEnumerable<Scene2D> blocks
                , Scene2D owner)
            {
                myMargin = margin;
                myOrientation = orientation;
                // The transform is a rotation followed by a translation, with no scale. Owner is
                // assigned before RewriteScene, which regenerates the owner's boundary.
                Matrix m = Matrix.Identity;
                m.Rotate(angle);
                m.Translate(insertPoint.X, insertPoint.Y);
                Transform = m;
                myChildren = new List<BlockInsert>();
                Owner = owner;
                Scene2D root = new Scene2D();
                foreach (var item in blocks)
                {
                    // Null or empty scenes are dropped, so myChildren can be shorter than blocks.
                    if (item != null && item.IsEmpty == false)
                    {
                        BlockInsert bi = (BlockInsert)root.AddBlockInsert(item, 1.0, 0.0, new Point(0, 0));
                        myChildren.Add(bi);
                    }
                }
                RewriteScene(root);
            }

            /// <summary>
            /// Horizontal or Vertical picks the direction, and Horizontal wins if both are set.
            /// Top, Bottom or Centre picks the alignment line. Left and Right share the values of
            /// Top and Bottom, so in a vertical stack Top aligns left edges and Bottom right edges.
            /// </summary>
            [Flags]
            public enum Orientation
            {
                Zero = 0x00,
                Horizontal = 0x01,
                Vertical = 0x02,
                Centre = 0x04,
                Top = 0x08,
                Bottom = 0x10,
                Left = Top,
                Right = Bottom,
            }

            double myMargin;
            List<BlockInsert> myChildren;
            Orientation myOrientation;

            public override bool Draw(ISceneDC context)
            {
                ISceneDC blok = context.OpenSceneBlockDC(this);
                if (blok == null)
                    return false;

                // The root is drawn before any transform is rewritten, so the children appear
                // where the previous draw placed them.
                Block.Draw(blok);
                double marg = myMargin == 0.0 ? 0.0 : blok.DependLength(myMargin);

                bool start = true;
                if ((myOrientation & Orientation.Horizontal) == Orientation.Horizontal)
                {
                    double last = 0.0;
                    double vert = 0.0;
                    foreach (var item in myChildren)
                    {
                        var ctx1 = blok.OpenSceneBlockDC(item);
                        var bd1 = ctx1.ActualBoundary();
                        // Both translations are removed, so the horizontal and vertical
                        // positions are measured fresh.
                        bd1.Move(-item.Transform.OffsetX, -item.Transform.OffsetY);
                        // The first child fixes the running edge at its Right and the alignment
                        // line from its Top, Bottom or centre. Its own transform is not changed,
                        // and with no alignment flag the line stays 0.
                        if (start)
                        {
                            last = bd1.Right;
                            if ((myOrientation & Orientation.Top) == Orientation.Top)
                                vert = bd1.Top;
                            else if ((myOrientation & Orientation.Bottom) == Orientation.Bottom)
                                vert = bd1.Bottom;
                            else if ((myOrientation & Orientation.Centre) == Orientation.Centre)
                                vert = (bd1.Bottom + bd1.Top) / 2.0;
                            start = false;
                        }
                        else
                        {
                            // dv moves this child so its chosen edge matches the first child's;
                            // with no alignment flag dv stays 0.
                            double dv = 0.0;
                            if ((myOrientation & Orientation.Top) == Orientation.Top)
                                dv = vert - bd1.Top;
                            else if ((myOrientation & Orientation.Bottom) == Orientation.Bottom)
                                dv = vert - bd1.Bottom;
                            else if ((myOrientation & Orientation.Centre) == Orientation.Centre)
                                dv = vert - (bd1.Bottom + bd1.Top) / 2.0;
                            // The running edge advances by this child's width, and the child is
                            // shifted so its Right equals that edge. For example, first Right 10
                            // and margin 2 give last 12; a child spanning 0 to 5 then gives last
                            // 17 and dist 12, placing it at 12 to 17.
                            last += bd1.Width;
                            double dist = last - bd1.Right;
                            item.Transform = new Matrix(1.0, 0.0, 0.0, 1.0, dist, dv);
                        }
                        // The margin is added after every child, including the last, but it only
                        // affects the children that follow.
                        last += marg;
                        blok.CloseSceneBlockDC(ctx1);
                    }
                }
                else if ((myOrientation & Orientation.Vertical) == Orientation.Vertical)
                {
                    double last = 0.0;
                    double hor = 0.0;
                    foreach (var item in myChildren)
                    {
                        var ctx1 = blok.OpenSceneBlockDC(item);
                        var bd1 = ctx1.ActualBoundary();
                        bd1.Move(-item.Transform.OffsetX, -item.Transform.OffsetY);
                        // Same scheme along Y: Top starts the running value, Height advances it,
                        // and each later child is shifted so its Top equals it, with horizontal
                        // alignment taken from Left, Right or centre.
                        if (start)
                        {
                            if ((myOrientation & Orientation.Top) == Orientation.Top)
                                hor = bd1.Left;
                            else if ((myOrientation & Orientation.Bottom) == Orientation.Bottom)
                                hor = bd1.Right;
                            else if ((myOrientation & Orientation.Centre) == Orientation.Centre)
                                hor = (bd1.Left + bd1.Right) / 2.0;
                            last = bd1.Top;
                            start = false;
                        }
                        else
                        {
                            double dh = 0.0;
                            if ((myOrientation & Orientation.Top) == Orientation.Top)
                                dh = hor - bd1.Left;
                            else if ((myOrientation & Orientation.Bottom) == Orientation.Bottom)
                                dh = hor - bd1.Right;
                            else if ((myOrientation & Orientation.Centre) == Orientation.Centre)
                                dh = hor - (bd1.Left + bd1.Right) / 2.0;
                            last += bd1.Height;
                            double dist = last - bd1.Top;
                            item.Transform = new Matrix(1.0, 0.0, 0.0, 1.0, dh, dist);
                        }
                        last += marg;
                        blok.CloseSceneBlockDC(ctx1);
                    }
                }
                context.CloseSceneBlockDC(blok);
                return true;
            }

            /// <summary>
            /// A zero or negative margin makes the stack output-dependent; otherwise the root scene
            /// decides.
            /// </summary>
            public override bool IsDependToOutput(ISceneDC context, DependtToOutputFlags flags)
            {
                if (myMargin <= 0.0)
                    return true;
                return base.IsDependToOutput(context, flags);
            }

            /// <summary>
            /// Setting the flag also sets it on each child insert.
            /// </summary>
            public override bool Selectable
            {
                get => base.Selectable;
                set
                {
                    base.Selectable = value;
                    foreach (var item in myChildren)
                        item.Selectable = value;
                }
            }
        }
    }
}
