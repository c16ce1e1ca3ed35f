/*
 * Holds the scene's storage and shared settings: the item list, the list of inserts that embed
 * this scene, the cached boundary, and defaults for pen, brush, patterns, text height, name and
 * coordinates. ClearItems resets all of these except Scale, LayerName, ZoomAll and the item value
 * limits. RemoveItem drops one item and clears the cached boundary.
 */
using System.Collections.Generic;
using System.Windows;

namespace GALVENO.SceneDrw2D
{
    public partial class Scene2D
    {
        // Очищает кэш-сцену
        // кэш-сцена не модифицируется при модификации объекта отображения
        public void ClearItems()
        {
            myBoundary = GALVENO.GiCL2D.Rect2D.Empty;
            mySceneItems.Clear();
            // The owners list is emptied directly here, not through UnregistreOwner.
            myOwners.Clear();
            DefaultPen = null;
            DefaultBrush = null;
            DefaultFontPattern = null;
            DefaultDimPattern = null;
            DefaultTextHight = 0.0;
            Name = string.Empty;
            Coordinate = null;
        }

        public bool RemoveItem(ISceneItem item)
        {
            // Clears the cached boundary; Bounds reads empty until RegenerateBoundary rebuilds it.
            myBoundary = GALVENO.GiCL2D.Rect2D.Empty;
            return mySceneItems.Remove(item);
        }


        /// <summary>
        /// Масштаб сцены
        /// </summary>
        public double Scale { get; set; }
        /// <summary>
        /// Scene-level defaults; null or 0 means unset.
        /// </summary>
        public Pen DefaultPen { get; set; }
        public Brush DefaultBrush { get; set; }
        public FontPattern DefaultFontPattern { get; set; }
        public DimPattern DefaultDimPattern { get; set; }
        /// <summary>
        /// Высота по умолчанию шрифта сцены
        /// </summary>
        public double DefaultTextHight { get; set; }
        /// <summary>
        /// Имя сцены
        /// </summary>
        public string Name { get; set; }

        public string LayerName { get; set; }

        /// <summary>
        /// Union of the item boundaries, extended by AddItem and rebuilt by RegenerateBoundary;
        /// Empty means nothing is cached.
        /// </summary>
        private GALVENO.GiCL2D.Rect2D myBoundary;

        private List<ISceneItem> mySceneItems;
        /// <summary>
        /// Список подчиненных вершин
        /// </summary>
        public IEnumerable<ISceneItem> SceneItems
        {
            get { return mySceneItems; }
        }

        /// <summary>
        /// Inserts currently showing this scene, kept up to date through RegistreOwner and
        /// UnregistreOwner from RewriteScene.
        /// </summary>
        private List<IBlockInsert> myOwners;
        /// <summary>
        /// Список владельцев
        /// </summary>
        public IEnumerable<IBlockInsert> Owners
        {
            get { return myOwners; }
        }

        /// <summary>
        /// Counts items only; settings and owners play no part.
        /// </summary>
        public bool IsEmpty { get { return mySceneItems.Count == 0; } }

        public CoordinateSetup Coordinate { get; set; }

        public bool ZoomAll { get; set; }//загружать все элементы чертежа
    }
}
