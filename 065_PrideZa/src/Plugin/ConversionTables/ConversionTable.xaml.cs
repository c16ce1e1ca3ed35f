/*
 * Shows a modal window that maps each conversion row to a database item name. The constructor
 * copies the given rows into an observable collection bound to the grid. Each row's select button
 * opens ItemsDialog with the database and that row, then swaps in a row carrying the chosen name.
 * After each pick, OK is enabled only when every row has a non-blank New value. OK and Cancel just
 * set DialogResult, and the title-bar system menu is removed once the window handle exists.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Interop;

namespace PrideZa.Plugin.ConversionTables
{
    /// <summary>
    /// Interaction logic for ConversionTable.xaml
    /// </summary>
    public partial class ConversionTable : Window
    {
		private const int GWL_STYLE = -16;
		private const uint WS_SYSMENU = 524288u;
		public ConversionTable(List<ConvertItem> table, List<Item> database)
        {
            // The rows are the caller's own objects, so assigning New in selectButton_Click is
            // also visible through the caller's list.
            TableList = new ObservableCollection<ConvertItem>();
            table.ForEach(item => TableList.Add(item));
			Database = database;
			InitializeComponent();
			// Bound after InitializeComponent, because the Table control exists only once the XAML
			// has loaded.
			this.Table.ItemsSource = this.TableList;
		}

        public ObservableCollection<ConvertItem> TableList { get; set; }
        public List<Item> Database { get; set; }
		[System.Runtime.InteropServices.DllImport("user32.dll", CharSet = System.Runtime.InteropServices.CharSet.Auto)]
		private static extern uint GetWindowLong(System.IntPtr hWnd, int nIndex);

		[System.Runtime.InteropServices.DllImport("user32.dll")]
		private static extern int SetWindowLong(System.IntPtr hWnd, int nIndex, uint dwNewLong);

		/// <summary>
		/// The native handle exists only from this point on; clearing the WS_SYSMENU style bit
		/// removes the system menu and close box from the title bar.
		/// </summary>
		protected override void OnSourceInitialized(EventArgs e)
		{
			IntPtr hwnd = new WindowInteropHelper(this).Handle;
			SetWindowLong(hwnd, GWL_STYLE, GetWindowLong(hwnd, GWL_STYLE) & ~WS_SYSMENU);
			base.OnSourceInitialized(e);
		}

		private void selectButton_Click(object sender, RoutedEventArgs e)
		{
			// The Tag must hold a boxed int matching a row's Id; the loop finds the first matching
			// row and counts its position in index for the replacement below.
			var tag = (sender as Button).Tag;
			ConvertItem convertItem = null;
			int index = 0;
			foreach (var item in TableList)
			{
				if (item.Id == (int)tag)
				{
					convertItem = item;
					break;
				}
				index++;
			}
            var dialog = new PrideZa.Plugin.ConversionTables.ItemsDialog(Database, convertItem);
			dialog.Owner = this;
			// ShowDialog returns bool?, so null (no result) counts as not accepted.
			if (dialog.ShowDialog().GetValueOrDefault())
			{
                convertItem.New = dialog.Selected;
				// ConvertItem raises no change notifications, so replacing the element at index is
				// what makes the collection notify the grid and redraw the row.
				TableList[index] = new ConvertItem() { Id = convertItem.Id, Original = convertItem.Original, OriginId = convertItem.OriginId, New = dialog.Selected };
				this.Table.ItemsSource = this.TableList;
			}
			// Also runs after a cancelled dialog, so the OK state always reflects the current
			// rows.
			EnableOkButton();
		}

		private void EnableOkButton()
        {
			// A single row whose New is null, empty or whitespace disables OK; e.g. three rows
			// with one blank leave OK disabled.
			bool disable = false;
			foreach (var item in TableList)
			{
				if (string.IsNullOrWhiteSpace(item.New))
				{
					disable = true;
				}
			}
			this.okButton.IsEnabled = !disable;
		}

		private void TableList_SelectionChanged(object sender, SelectionChangedEventArgs e)
		{

		}

		private void cancelButton_Click(object sender, RoutedEventArgs e)
		{
			this.DialogResult = false;
		}

		private void okButton_Click(object sender, RoutedEventArgs e)
		{
			this.DialogResult = true;
		}

		private void TitleBar_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
		{

		}

		/// <summary>
		/// Turning Topmost on and then off brings the window to the front and focuses it without
		/// keeping it above other windows.
		/// </summary>
		private void SummaryTbl_Loaded(object sender, RoutedEventArgs e)
		{
			this.Topmost = true;
			this.ShowActivated = true;
			this.Focus();
			this.Topmost = false;
		}
	}


}
