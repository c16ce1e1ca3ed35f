using System.Windows;
using System.Windows.Controls;
using System.Windows.Markup;

namespace SyneLin.Controls
{    
	/// <summary>
	///     IdeaDataGrid for SyneLin with virtualization 
	/// </summary>
	public class DataGrid : System.Windows.Controls.DataGrid
    {
		/// <summary>
		/// Static, so it affects every grid created afterwards; grids already built keep their
		/// setting.
		/// </summary>
		public static bool DisableVirtualization { get; set; }

        static DataGrid()
        {
            DisableVirtualization = false;
        }

		public DataGrid() : base()
		{
            // Virtualization can only be switched off per instance here, at construction time.
            if(DisableVirtualization)
            {
                // #34032 : [RS] Design check view - Large models - Performance - Scrolling performance unacceptable
                SetValue(VirtualizingStackPanel.IsVirtualizingProperty, false);
            }
		}
	}
}
