/*
 * Builds a dialog frame from XAML, moving any content assigned to the window into a content area,
 * optionally scrolled, above an OK/Cancel-style button row. SetButtons chooses captions and
 * visibility, and SetBinding ties the buttons to the window's CLR properties once the frame
 * exists. Button clicks raise ResultClick, whose handlers can keep the window open; closing by
 * other means raises it with a null result. A modal showing makes the window
 * MessageDialog.DefaultOwner until it closes, then hands that role back to its owner.
 */
namespace SyneLin.Controls
{
	using System;
	using System.Linq;
	using System.Text;
	using System.Windows;
	using System.Windows.Controls;
	using System.Windows.Markup;

	using GALVENO.UI.Common.Dialogs.Metro;

	using Button = System.Windows.Controls.Button;

	[ContentProperty("Content")]
	public class SimpleWindow : MetroDialogWindow
	{
		private Grid grid;
		private ScrollViewer scrollViewer;
		private ContentControl contentControl;
		private Button okButton;
		private Button cancelButton;
		private bool contentLoaded;
		/// <summary>
		/// Set only by the parameterless ShowDialog; it marks a modal showing, in which
		/// DialogResult may be set and DefaultOwner must be restored.
		/// </summary>
		private bool bRestoreDefaultOwner = false;
		/// <summary>
		/// Records that OK or Cancel already closed the window, so OnClosed does not raise
		/// ResultClick again.
		/// </summary>
		private bool bResultClicked = false;

		public SimpleWindow()
		{
			// Runs before the frame exists, so okButton is null and nothing is bound yet; the
			// values set below are read when the frame binds them.
			SetButtons(SimpleWindowButton.OKCancel);
			MinHeight = 150;
			MinWidth = 250;
			BorderThickness = new Thickness(0.00);
			WindowStartupLocation = WindowStartupLocation.CenterOwner;
			ContentWithScrollViewer = true;
			OkButtonIsEnabled = true;
			CancelButtonEnabled = true;
		}

		public object OkButtonContent { get; set; }

		public object CancelButtonContent { get; set; }

		public Visibility OkButtonVisibility { get; set; }

		public Visibility CancelButtonVisibility { get; set; }

		public bool OkButtonIsEnabled { get; set; }

		public bool CancelButtonEnabled { get; set; }

		public bool ContentWithScrollViewer { get; set; }

		public event EventHandler<ResultClickEventArgs> ResultClick;

		/// <summary>
		/// Create simple  tool window.
		/// Has only OK button.
		/// </summary>
		/// <returns>Simple window.</returns>
		public static SimpleWindow CreateSimpleToolWindow()
		{
			var window = new SimpleWindow();
			window.SetButtons(SimpleWindowButton.OK);
			return window;
		}

		public void Show(SimpleWindowButton button)
		{
			this.SetButtons(button);
			this.Show();
		}

		/// <summary>
		/// Hides Window.ShowDialog for calls through a SimpleWindow reference: the owner falls back
		/// to the current DefaultOwner, and this window then becomes DefaultOwner for dialogs
		/// opened from it.
		/// </summary>
		public new void ShowDialog()
		{
			if (this.Owner == null)
			{
				this.Owner = MessageDialog.DefaultOwner as Window;
			}

			MessageDialog.DefaultOwner = this;
			bRestoreDefaultOwner = true;
			base.ShowDialog();
		}

		public void ShowDialog(SimpleWindowButton button)
		{
			this.SetButtons(button);
			this.ShowDialog();
		}

		/// <summary>
		/// A close by any other path, such as the title bar, with no DialogResult raises
		/// ResultClick with null; its CloseWindow answer is ignored because the window is already
		/// closing.
		/// </summary>
		protected override void OnClosed(EventArgs e)
		{
			if (!this.DialogResult.HasValue && !this.bResultClicked)
			{
				this.NotifyResultClick(null);
			}

			if (bRestoreDefaultOwner)
			{
				MessageDialog.DefaultOwner = this.Owner;
			}

			base.OnClosed(e);
		}

		/// <summary>
		/// Example: setting Content to a panel builds the frame, swaps Content to the frame grid,
		/// which re-enters this method and reaches the base, then places the panel in
		/// contentControl. ContentWithScrollViewer is read on that first build only.
		/// </summary>
		protected override void OnContentChanged(object oldContent, object newContent)
		{
			this.InitializeComponent();
			if (newContent == this.grid)
			{
				base.OnContentChanged(oldContent, newContent);
			}
			else
			{
				var content = this.Content;
				this.Content = this.grid;
				this.contentControl.Content = content;
			}
		}

		/// <summary>
		/// Values other than the three handled leave the caption and visibility properties
		/// unchanged. The properties raise no change notice, so an existing frame is bound again to
		/// pick up the new values.
		/// </summary>
		private void SetButtons(SimpleWindowButton button)
		{
			switch (button)
			{
				case SimpleWindowButton.OK:
					this.OkButtonContent = Properties.Resources.OK;
					this.OkButtonVisibility = Visibility.Visible;
					this.CancelButtonVisibility = Visibility.Collapsed;
					break;

				case SimpleWindowButton.OKCancel:
					this.OkButtonContent = Properties.Resources.OK;
					this.CancelButtonContent = Properties.Resources.Cancel;
					this.OkButtonVisibility = Visibility.Visible;
					this.CancelButtonVisibility = Visibility.Visible;
					break;

				case SimpleWindowButton.YesNo:
					this.OkButtonContent = Properties.Resources.Yes;
					this.CancelButtonContent = Properties.Resources.No;
					this.OkButtonVisibility = Visibility.Visible;
					this.CancelButtonVisibility = Visibility.Visible;
					break;
			}

			if (this.okButton != null)
			{
				this.SetBinding();
			}
		}

		/// <summary>
		/// A false result from NotifyResultClick means a handler kept the window open. DialogResult
		/// is set only for a modal showing, since WPF throws when it is set on a window not shown
		/// with ShowDialog.
		/// </summary>
		private void OnOkClick(object sender, RoutedEventArgs e)
		{
			if (NotifyResultClick(true))
			{
				this.bResultClicked = true;
				if (bRestoreDefaultOwner)
				{
					this.DialogResult = true;
				}

				this.Close();
			}

			e.Handled = true;
		}

		/// <summary>
		/// Same flow as OnOkClick, with a false result.
		/// </summary>
		private void OnCancelClick(object sender, RoutedEventArgs e)
		{
			if (NotifyResultClick(false))
			{
				this.bResultClicked = true;
				if (bRestoreDefaultOwner)
				{
					this.DialogResult = false;
				}

				this.Close();
			}

			e.Handled = true;
		}

		/// <summary>
		/// Builds the frame once; later content changes reuse it. The scroll viewer exists only
		/// when ContentWithScrollViewer put one in the XAML, hence the null check; both buttons get
		/// click handlers before SetBinding applies captions, visibility and enabled state.
		/// </summary>
		private void InitializeComponent()
		{
			if (this.contentLoaded)
			{
				return;
			}

			this.contentLoaded = true;
			this.grid = this.CreateContent();
			this.scrollViewer = this.grid.FindName("scrollViewer") as ScrollViewer;
			if (this.scrollViewer != null)
			{
				this.scrollViewer.FocusVisualStyle = null;
			}

			this.contentControl = this.grid.FindName("contentControl") as ContentControl;
			this.okButton = this.grid.FindName("okButton") as Button;
			this.okButton.Focus();
			this.cancelButton = this.grid.FindName("cancelButton") as Button;
			this.okButton.Click += (OnOkClick);
			this.okButton.Uid = "OKButton";
			this.cancelButton.Click += (OnCancelClick);

			this.SetBinding();
		}

		/// <summary>
		/// Row 0 holds the content control, wrapped in a scroll viewer when ContentWithScrollViewer
		/// is true; row 1 holds the right-aligned buttons, and a border spans both rows. IsDefault
		/// and IsCancel let Enter and Esc click OK and Cancel. The x:Name values are what
		/// InitializeComponent looks up with FindName.
		/// </summary>
		private Grid CreateContent()
		{
			var stringBuilder = new StringBuilder();
			stringBuilder.Append("<Grid ");
			stringBuilder.Append("xmlns='http://schemas.microsoft.com/winfx/2006/xaml/presentation' ");
			stringBuilder.Append("xmlns:x='http://schemas.microsoft.com/winfx/2006/xaml' ");
			stringBuilder.Append("xmlns:telerik='http://schemas.telerik.com/2008/xaml/presentation'> ");
			stringBuilder.Append("<Grid.RowDefinitions>");
			stringBuilder.Append("<RowDefinition Height='*' />");
			stringBuilder.Append("<RowDefinition Height='Auto' />");
			stringBuilder.Append("</Grid.RowDefinitions>");
			if (this.ContentWithScrollViewer)
			{
				stringBuilder.Append("<ScrollViewer Name='scrollViewer' Width='Auto' Height='Auto' Margin='5' HorizontalAlignment='Stretch' VerticalAlignment='Stretch' HorizontalScrollBarVisibility='Auto' VerticalScrollBarVisibility='Auto'>");
			}

			stringBuilder.Append("<ContentControl x:Name='contentControl' HorizontalAlignment='Stretch' VerticalAlignment='Stretch' HorizontalContentAlignment='Stretch' VerticalContentAlignment='Stretch' />");
			if (this.ContentWithScrollViewer)
			{
				stringBuilder.Append("</ScrollViewer>");
			}

			stringBuilder.Append("<Grid Grid.Row='1' Background='{ DynamicResource IdeaLightGray}'>");
			stringBuilder.Append("<Grid.Resources>");
			stringBuilder.Append("<ResourceDictionary>");
			stringBuilder.Append("<ResourceDictionary.MergedDictionaries>");
			stringBuilder.Append("<ResourceDictionary Source = 'pack://application:,,,/CI.CommonUI;component/UI/Styles/IdeaSettingsStyle.xaml'/>");
			stringBuilder.Append("</ResourceDictionary.MergedDictionaries>");
			stringBuilder.Append("</ResourceDictionary>");
			stringBuilder.Append("</Grid.Resources>");
			stringBuilder.Append("<StackPanel Orientation='Horizontal' HorizontalAlignment='Right'>");
			stringBuilder.Append("<Button x:Name='okButton' Margin='0,10' Background='{ StaticResource IdeaOrange}' IsDefault='True' />");
			stringBuilder.Append("<Button x:Name='cancelButton' Margin='10' IsCancel='True' />");
			stringBuilder.Append("</StackPanel>");
			stringBuilder.Append("</Grid>");
			stringBuilder.Append("<Border BorderThickness='1' BorderBrush='#a5a5a5' Grid.RowSpan='2'/> ");
			stringBuilder.Append("</Grid>");
			return XamlReader.Parse(stringBuilder.ToString()) as Grid;
		}

		/// <summary>
		/// The bindings are one-way to plain CLR properties without change notification, so later
		/// property changes reach the buttons only when SetButtons binds them again.
		/// </summary>
		private void SetBinding()
		{
			var b = new System.Windows.Data.Binding("OkButtonContent")
			{
				Source = this,
				Mode = System.Windows.Data.BindingMode.OneWay
			};
			this.okButton.SetBinding(ContentControl.ContentProperty, b);
			b = new System.Windows.Data.Binding("CancelButtonContent")
			{
				Source = this,
				Mode = System.Windows.Data.BindingMode.OneWay
			};
			this.cancelButton.SetBinding(ContentControl.ContentProperty, b);
			b = new System.Windows.Data.Binding("OkButtonVisibility")
			{
				Source = this,
				Mode = System.Windows.Data.BindingMode.OneWay
			};
			this.okButton.SetBinding(VisibilityProperty, b);
			b = new System.Windows.Data.Binding("CancelButtonVisibility")
			{
				Source = this,
				Mode = System.Windows.Data.BindingMode.OneWay
			};
			this.cancelButton.SetBinding(VisibilityProperty, b);
			b = new System.Windows.Data.Binding("OkButtonIsEnabled")
			{
				Source = this,
				Mode = System.Windows.Data.BindingMode.OneWay
			};
			this.okButton.SetBinding(IsEnabledProperty, b);
			b = new System.Windows.Data.Binding("CancelButtonEnabled")
			{
				Source = this,
				Mode = System.Windows.Data.BindingMode.OneWay
			};
			this.cancelButton.SetBinding(IsEnabledProperty, b);
		}

		/// <summary>
		/// Returns whether the window should close: true with no subscribers, otherwise the
		/// CloseWindow value the handlers leave, which starts true. Example: a handler that sets
		/// CloseWindow to false keeps the window open after OK.
		/// </summary>
		private bool NotifyResultClick(bool? result)
		{
			var handler = this.ResultClick;
			if (handler != null)
			{
				var args = new ResultClickEventArgs() { DialogResult = result };
				handler(this, args);
				return args.CloseWindow;
			}

			return true;
		}
	}
}
