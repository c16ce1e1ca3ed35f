/*
 * Pairs a property grid with a help image, both fed from one MainData view model. Setting MainData
 * moves the change subscription to the new model, hands its PropertyCollection to the grid and
 * shows its Image, collapsing the image when there is none. Later Image notifications from the
 * model refresh the picture. Two integer properties push widths to the grid.
 */
using System.Linq;
using System.Windows;

using System.Windows.Controls;
using System.ComponentModel;

namespace SyneLin.Controls.PropertyGrid
{
	public partial class PropertyGridAndImage : UserControl
	{
		public PropertyGridAndImage()
		{
			InitializeComponent();
		}

		#region MainData

		public static readonly DependencyProperty MainDataProperty =
			DependencyProperty.Register("MainData", typeof(IPGViewModelAndImage), typeof(PropertyGridAndImage),
				new PropertyMetadata(null, OnMainDataChanged));

		private static void OnMainDataChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
		{
			PropertyGridAndImage pg = d as PropertyGridAndImage;

			IPGViewModelAndImage oldData = e.OldValue as IPGViewModelAndImage;
			IPGViewModelAndImage newData = e.NewValue as IPGViewModelAndImage;

			// The old model is unsubscribed first, so a replaced model can no longer change this
			// control's image.
			pg.RegistrPropertyChanged(oldData, newData);

			if (newData != null)
			{
				pg.myPropertyGrid.ItemsSource = newData.PropertyCollection;
				pg.myHelpImage.Source = newData.Image;
				// A null image collapses the element, so it takes no layout space.
				pg.myHelpImage.Visibility = newData.Image != null ? Visibility.Visible:Visibility.Collapsed;
			}
			else
			{
				pg.myPropertyGrid.ItemsSource = null;
				pg.myHelpImage.Source = null;
				pg.myHelpImage.Visibility = Visibility.Collapsed;
			}
		}

		/// <summary>
		/// Moves the PropertyChanged handler from the old data to the new data.
		/// </summary>
		private void RegistrPropertyChanged(IPGViewModelAndImage oldDt, IPGViewModelAndImage newDt)
		{
			// Remove handler for oldValue.PropertyChanged
			if (oldDt != null)
			{
				// Removing a new delegate works because delegates compare by target and method,
				// and this control is the target.
				oldDt.PropertyChanged -= new PropertyChangedEventHandler(MainDt_PropertyChanged);
			}

			// Add handler for newValue.PropertyChanged
			if (newDt != null)
			{
				newDt.PropertyChanged += new PropertyChangedEventHandler(MainDt_PropertyChanged);
			}
		}

		private void MainDt_PropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			if (e.PropertyName == "Image")
			{
				// The image is read from the current MainData, not from sender; after the swap in
				// OnMainDataChanged, only the current model is subscribed.
				if (MainData == null)
				{
					myHelpImage.Source = null;
					myHelpImage.Visibility = Visibility.Collapsed;
				}
				else
				{
					myHelpImage.Source = MainData.Image;
					myHelpImage.Visibility = MainData.Image != null ? Visibility.Visible : Visibility.Collapsed;
				}
			}
		}
		public IPGViewModelAndImage MainData
		{
			get { return (IPGViewModelAndImage)GetValue(MainDataProperty); }
			set { SetValue(MainDataProperty, value); }
		}

		#endregion

		#region PropertyGridWidth

		/// <summary>
		/// The callback runs only when the value changes, so the default of 160 is not pushed to
		/// the grid; setting 200 sets myPropertyGrid.Width to 200.
		/// </summary>
		public static readonly DependencyProperty PropertyGridWidthProperty =
			DependencyProperty.Register("PropertyGridWidth", typeof(int), typeof(PropertyGridAndImage),
				new PropertyMetadata(160, OnPropertyGridWidthChanged));

		private static void OnPropertyGridWidthChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
		{
			(d as PropertyGridAndImage).myPropertyGrid.Width = (int)e.NewValue;
		}

		public int PropertyGridWidth
		{
			get { return (int)GetValue(PropertyGridWidthProperty); }
			set { SetValue(PropertyGridWidthProperty, value); }
		}

		#endregion

		#region PropertyGridLabelWidth

		/// <summary>
		/// As with the width, the default of 75 reaches DefaultLabelWidth only once a different
		/// value is set.
		/// </summary>
		public static readonly DependencyProperty PropertyGridLabelWidthProperty =
			DependencyProperty.Register("PropertyGridLabelWidth", typeof(int), typeof(PropertyGridAndImage),
				new PropertyMetadata(75, OnPropertyGridLabelWidthChanged));

		private static void OnPropertyGridLabelWidthChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
		{
			(d as PropertyGridAndImage).myPropertyGrid.DefaultLabelWidth = (int)e.NewValue;
		}

		public int PropertyGridLabelWidth
		{
			get { return (int)GetValue(PropertyGridLabelWidthProperty); }
			set { SetValue(PropertyGridLabelWidthProperty, value); }
		}

		#endregion
	}
}
