/*
 * Code-behind for the plate-thickness view; its constructor only loads the XAML-defined content
 * through InitializeComponent.
 */
using System.Windows.Controls;

namespace SyneLin.MprlView.CustomViews
{
    /// <summary>
    /// <para>PlateThicknessObjectCustomView</para>
    /// </summary>
    public partial class PlateThicknessObjectCustomView : UserControl
    {
        public PlateThicknessObjectCustomView()
        {
            InitializeComponent();
        }
    }
}
