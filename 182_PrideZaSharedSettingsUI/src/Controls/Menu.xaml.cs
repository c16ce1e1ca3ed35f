/*
 * Code-behind for a user control that exposes a bindable MenuItems collection view; the
 * constructor loads its XAML layout.
 */
using System.Collections;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;

namespace PrideZa.SharedSettings.UI.Controls;

public partial class Menu : UserControl
{
	/// <summary>
	/// The property is typed ICollectionView, so the property system accepts only collection views,
	/// whatever static type the setter passes.
	/// </summary>
	public static readonly DependencyProperty MenuItemsProperty = DependencyProperty.Register(nameof(MenuItems), typeof(ICollectionView), typeof(Menu));

	public ICollectionView MenuItems
	{
		get => (ICollectionView)GetValue(MenuItemsProperty);
		set => SetValue(MenuItemsProperty, value as IEnumerable);
	}

	public Menu()
	{
		InitializeComponent();
	}
}
