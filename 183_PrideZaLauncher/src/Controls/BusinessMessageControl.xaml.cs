/*
 * Code-behind for a user control that only loads its XAML-defined layout.
 */
using System.Windows;
using System.Windows.Controls;
using PrideZa.Launcher.Models;

namespace PrideZa.Launcher.Controls;

public partial class BusinessMessageControl : UserControl
{
    public BusinessMessageControl()
    {
        InitializeComponent();
    }
}
