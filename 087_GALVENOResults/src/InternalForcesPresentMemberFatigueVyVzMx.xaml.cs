/*
 * Code-behind for the second fatigue section. Member1DInternalForcesPrint sets its DataContext to
 * the same row list as the NMyMz section, and the change handler copies that list into
 * InternalForcesPresentationControl.
 */
using System.Collections;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;

namespace GALVENO.Results
{
	/// <summary>
	/// Interaction logic for InternalForcesPresentMemberFatigueVyVzMx.xaml
	/// </summary>
	public partial class InternalForcesPresentMemberFatigueVyVzMx : Section
	{
		public InternalForcesPresentMemberFatigueVyVzMx()
		{
			this.InitializeComponent();
			DataContextChanged += OnDataContextChanged;
		}

		private void SetItemsSource()
		{
			// Only an IEnumerable DataContext replaces the ItemsSource; null or other values leave
			// it unchanged.
			if(DataContext is IEnumerable)
				InternalForcesPresentationControl.ItemsSource = DataContext as IEnumerable;
		}

		private static void OnDataContextChanged(object sender, DependencyPropertyChangedEventArgs  e)
		{
			(sender as InternalForcesPresentMemberFatigueVyVzMx).SetItemsSource();
		}

	}
}
