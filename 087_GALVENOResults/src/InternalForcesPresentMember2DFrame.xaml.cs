/*
 * Code-behind for a flow-document section that lists 2D-frame member results: each time its
 * DataContext changes, an enumerable value is passed to PresentationControl as its ItemsSource.
 */
using System.Collections;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;

namespace GALVENO.Results
{
	/// <summary>
	/// Interaction logic for InternalForcesPresentMember2DFrame.xaml
	/// </summary>
	public partial class InternalForcesPresentMember2DFrame : Section
	{
		public InternalForcesPresentMember2DFrame()
		{
			this.InitializeComponent();
			DataContextChanged += OnDataContextChanged;
		}

		private void SetItemsSource()
		{
			// A null or non-enumerable DataContext is ignored, and the previous ItemsSource stays
			// in place.
			if(DataContext is IEnumerable)
				PresentationControl.ItemsSource = DataContext as IEnumerable;
		}

		private static void OnDataContextChanged(object sender, DependencyPropertyChangedEventArgs  e)
		{
			(sender as InternalForcesPresentMember2DFrame).SetItemsSource();
		}

	}
}
