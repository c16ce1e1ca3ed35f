/*
 * A property-grid item whose value is shown in a RatingPGItemEditor. It carries the number of
 * rating points given at construction.
 */
namespace ConDesignBrowserUI.PropertyGrid
{
    using System.Windows;
    using SyneLin.Controls.PropertyGrid;
    using PrideZa.ConDesignProposer.Common;

    public class RatingPGItem : PGItem, IPropertyGridEditorService
    {
        public RatingPGItem(string name, object parent, int ratingPoints)
            : base(name, parent)
        {
            this.RatingPoints = ratingPoints;
        }

        /// <summary>
        /// Fixed at construction through the private setter.
        /// </summary>
        public int RatingPoints
        {
            get;
            private set;
        }
        /// <summary>
        /// Hides the base method with new. It binds the control to pgItem and requests a fixed 22
        /// by 22 editor.
        /// </summary>
        public new ValueEditorBase CreateEditor(IPropertyGridItem pgItem, PropertyGridLabel label)
        {
            var ratingControl = new RatingPGItemEditor();
            ratingControl.DataContext = pgItem;
            var editor = new CustomValueEditor(label, pgItem, ratingControl, 22, 22);
            return editor;
        }
    }
}
