/*
 * Code-behind for the reinforcement-bar view; its constructor only loads the XAML-defined content
 * through InitializeComponent.
 */
using System.Windows.Controls;

namespace SyneLin.MprlView.CustomViews
{
    /// <summary>
    /// <para>ReinforcementBarObjectCustomView</para>
    /// </summary>
    public partial class ReinforcementBarObjectCustomView : UserControl
    {
        public ReinforcementBarObjectCustomView()
        {
            InitializeComponent();
        }
    }
}
