/* Объекты отображения сцены */
using System.Collections.Generic;
using System.Linq;
using System.Windows;

namespace GALVENO.SceneDrw2D
{
    public partial class Scene2D
    {
        /// <summary>
        /// Вывод вершины на графический контекст.
        /// </summary>
        /// <param name="context">Графический контекст сцены.</param>
        public void Draw(ISceneDC context)
        {
            // Draws the items in list order; an item returning false does not stop the rest.
            for (int i = 0; i < mySceneItems.Count; ++i)
                mySceneItems[i].Draw(context);
        }

        // Вывод для просмотра: сначала все элементы кроме цветных точек, затем цветные точки
        public void DrawForViewer(ISceneDC context)
        {
            // Everything except marks is drawn first, then all marks. Multi-level dimensions get
            // the levelling factor 2.2 before drawing, and it stays set on them afterwards.
            foreach (ISceneItem item in mySceneItems.Where(it => !(it is Mark)))
            {
                DimMultiLevel d = item as DimMultiLevel;
                if (d != null)
                {
                    d.myKoefLeveling = 2.2;
                    d.Draw(context);
                }
                else
                    item.Draw(context);
            }
            foreach (ISceneItem item in mySceneItems.Where(it => it is Mark))
            {
                item.Draw(context);
            }
        }

        /// <summary>
        /// Owner-list upkeep called from the inserts' RewriteScene; Remove drops the first match.
        /// </summary>
        internal void UnregistreOwner(IBlockInsert blockInsert)
        {
            myOwners.Remove(blockInsert);
        }

        /// <summary>
        /// Appends without a duplicate check.
        /// </summary>
        internal void RegistreOwner(IBlockInsert blockInsert)
        {
            myOwners.Add(blockInsert);
        }

        /// <summary>
        /// Rebuilds the cached boundary from every item, with the first item's boundary as the
        /// seed.
        /// </summary>
        public void RegenerateBoundary()
        {
            myBoundary = GALVENO.GiCL2D.Rect2D.Empty;
            for (int i = 0; i < mySceneItems.Count; ++i)
            {
                if (myBoundary.IsEmpty)
                    myBoundary = mySceneItems[i].Boundary;
                else
                    myBoundary.Union(mySceneItems[i].Boundary);
            }
        }

        /// <summary>
        /// True at the first output-dependent item; an empty scene is not dependent.
        /// </summary>
        internal bool IsDependToOutput(ISceneDC context, DependtToOutputFlags flags)
        {
            for (int i = 0; i < mySceneItems.Count; ++i)
            {
                if (mySceneItems[i].IsDependToOutput(context, flags))
                    return true;
            }

            return false;
        }

        /// <summary>
        /// Moves all items and settings from another scene into this one and empties the source; a
        /// null source only clears this scene.
        /// </summary>
        public void MoveFrom(Scene2D from)
        {
            if (from == null)
                ClearItems();
            else
            {
                ClearItems();
                foreach (var item in from.mySceneItems)
                {
                    mySceneItems.Add(item);
                    item.Owner = this;
                    // Each moved insert is detached and reattached to its own block. Its Owner is
                    // already this scene, so each RewriteScene call also regenerates this scene's
                    // boundary.
                    IBlockInsert blok = item as IBlockInsert;
                    if (blok != null)
                    {
                        Scene2D s = blok.Block;
                        blok.RewriteScene(null);
                        blok.RewriteScene(s);
                    }
                }
                Scale = from.Scale;
                DefaultPen = from.DefaultPen;
                DefaultBrush = from.DefaultBrush;
                DefaultFontPattern = from.DefaultFontPattern;
                DefaultDimPattern = from.DefaultDimPattern;
                DefaultTextHight = from.DefaultTextHight;
                Name = from.Name;
                Coordinate = from.Coordinate;
                // The source's cached boundary is copied as is; LayerName and ZoomAll are not
                // transferred.
                myBoundary = from.myBoundary;
                from.ClearItems();
            }
        }

        static Size CommonShapeHeight(CommonShape shp, Size h)
        {
            // Scales a marker size per shape, by 1 by default. For example, 6 by 6 becomes 5 by 5
            // for ArrowTriangle, 24 by 24 for the strokes and 3 by 3 for circles and half circles.
            double rw = 1.0;
            switch (shp)
            {
                case CommonShape.ArrowTriangle:
                case CommonShape.TwoArrowsTriangle:
                    rw = 5.0 / 6.0;
                    break;
                case CommonShape.ArrowFine:
                    rw = 2.0 / 3.0;
                    break;
                case CommonShape.DimStroke:
                case CommonShape.LeaderStroke:
                    rw = 4.0;
                    break;
                case CommonShape.Dot:
                    rw = 0.6;
                    break;
                case CommonShape.CircleLine:
                case CommonShape.CircleFill:
                case CommonShape.HalfCircleLine:
                case CommonShape.HalfCircleFill:
                    rw = 0.5;
                    break;
            }
            return new Size(h.Width * rw, h.Height * rw);
        }
    }
}
