/*
 * Supplies the view-interaction modes rotate, zoom, zoom in region and pan as image list items for
 * a selection control. The string constants are stored as each item's Value and, except for
 * ZoomWindow, as its Name as well.
 */
using SyneLin.Controls.Helpers;
using GALVENO.UI.Common.Controls;
using System.Collections.ObjectModel;
using System.Windows;

namespace SyneLin.Controls.Other
{
	/// <summary>
	/// Zoom view model
	/// </summary>
    public class ZoomComboVM
    {
        public const string Zoom = "Zoom";
        public const string ZoomWindow = "ZoomWindow";
        public const string Pan = "Pan";
        public const string Rotate = "Rotate";
        /// <summary>
        /// Created here so the constructor can fill it. Replacing it through the property setter
        /// later discards these entries and their selection.
        /// </summary>
        private ISelectionList<ListItemImageData> _mainHeaderPnlZoomData = new SelectionList<ListItemImageData>();
		/// <summary>
		/// Zoom combobox data
		/// </summary>
        public ISelectionList<ListItemImageData> MainHeaderPnlZoomData
        {
            get { return _mainHeaderPnlZoomData; }
            set { _mainHeaderPnlZoomData = value; }
        }
		/// <summary>
		/// CTOR
		/// </summary>
        public ZoomComboVM()
        {
            // Assigning Items through the SelectionList setter selects the first entry, so Rotate
            // starts selected. Each FindResource call looks up an icon in the application's
            // resources and throws if the key is missing, so the constructor needs a running
            // Application that has these keys loaded.
            MainHeaderPnlZoomData.Items = new ObservableCollection<ListItemImageData>
            {
	            new ListItemImageData
	            {
		            Value = Rotate,
		            Name = Rotate,
		            Image = Application.Current.FindResource("RotateIcon"),
		            ToolTip = PrideZa.Translation.Resources.EyeshotControl_rotateTT
	            },
	            new ListItemImageData
	            {
		            Value = Zoom,
		            Name = Zoom,
		            Image = Application.Current.FindResource("ZoomIcon"),
		            ToolTip = PrideZa.Translation.Resources.EyeshotControl_zoomTT
	            },
	            new ListItemImageData
	            {
		            Value = ZoomWindow,
		            Name = "Zoom in Region",
		            Image = Application.Current.FindResource("ZoomByWindowIcon"),
		            ToolTip = PrideZa.Translation.Resources.EyeshotControl_zoomWindowTT
	            },
	            new ListItemImageData
	            {
		            Value = Pan,
		            Name = Pan,
		            Image = Application.Current.FindResource("ZoomPanIcon"),
		            ToolTip = PrideZa.Translation.Resources.EyeshotControl_panTT
	            }
            };
        }
    }
}
