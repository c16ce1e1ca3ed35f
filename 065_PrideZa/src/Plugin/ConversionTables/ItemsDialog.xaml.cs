/*
 * Lets the user pick one database item name for a conversion row, filtered by group. The
 * constructor binds two observable lists to the Groups and Items controls and then calls Init.
 * Init collects the distinct groups and preselects the row's current New value and its group.
 * SelectItems refills the item list for a group and sets the selection. Choosing an item stores
 * its text in Selected, which the caller reads after OK sets DialogResult to true.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Interop;

namespace PrideZa.Plugin.ConversionTables
{
	/// <summary>
	/// Interaction logic for ItemsDialog.xaml
	/// </summary>
	public partial class ItemsDialog : Window
	{
		private const int GWL_STYLE = -16;
		private const uint WS_SYSMENU = 524288u;

		public ItemsDialog(List<Item> database, ConvertItem item)
		{
			// Created and bound before Init, so filling them in Init updates the controls
			// directly.
			GroupList = new ObservableCollection<string>();
			ItemList = new ObservableCollection<string>();
			Database = database;
			InitializeComponent();
			this.Groups.ItemsSource = GroupList;
			this.Items.ItemsSource = ItemList;
			Init(item);
		}

		public List<Item> Database { get; set; }
		public ObservableCollection<string> GroupList { get; set; }
		public ObservableCollection<string> ItemList { get; set; }
		public string Selected { get; set; }
		[System.Runtime.InteropServices.DllImport("user32.dll", CharSet = System.Runtime.InteropServices.CharSet.Auto)]
		private static extern uint GetWindowLong(System.IntPtr hWnd, int nIndex);

		[System.Runtime.InteropServices.DllImport("user32.dll")]
		private static extern int SetWindowLong(System.IntPtr hWnd, int nIndex, uint dwNewLong);

		protected override void OnSourceInitialized(EventArgs e)
		{
			IntPtr hwnd = new WindowInteropHelper(this).Handle;
			SetWindowLong(hwnd, GWL_STYLE, GetWindowLong(hwnd, GWL_STYLE) & ~WS_SYSMENU);
			base.OnSourceInitialized(e);
		}

		private void Init(ConvertItem citem)
		{
			// Stays empty when no database name equals the row's current New value.
			var group = string.Empty;

			foreach (var item in Database)
			{
				// Builds distinct groups in first-seen order and skips empty-string groups.
				if (item.Group != string.Empty && !GroupList.Contains(item.Group))
				{
					GroupList.Add(item.Group);
				}
				// If several items share that name, the last match decides the group. Selected is
				// set only on a match, so otherwise it stays null.
				if (item.Name == citem.New)
				{
					this.Selected = citem.New;
					group = item.Group;
				}
				// Fills every name here, but SelectItems clears and refills the list whenever at
				// least one group exists.
				this.ItemList.Add(item.Name);
			}
			if (this.GroupList.Count > 0)
			{
				// Example: if New is "A" and item "A" is in group "G2", items of "G2" are shown;
				// with no match the first collected group is used.
				SelectItems(group != string.Empty ? group : this.GroupList[0]);
			}
		}

		private void ItemList_SelectionChanged(object sender, SelectionChangedEventArgs e)
		{
			if (this.Items.SelectedItem != null)
			{
				// Also fires when SelectItems sets SelectedValue, so Selected follows programmatic
				// selection too.
				this.Selected = this.Items.SelectedItem.ToString();
			}
		}

		private void GroupList_SelectionChanged(object sender, SelectionChangedEventArgs e)
		{
			if (this.Groups.SelectedItem != null)
			{
				SelectItems(this.Groups.SelectedItem.ToString());
			}
		}

        private void SelectItems(string group)
        {
            ItemList.Clear();

            // True only for an empty string; a null group takes the else branch, which matches
            // items whose Group is null.
            if (group?.Length == 0)
            {
                Database.ForEach(item =>
                {
                    ItemList.Add(item.Name);
                });
            }
            else
            {
                Database.ForEach(item =>
                {
                    if (group == item.Group)
                        ItemList.Add(item.Name);
                });
            }

            this.Items.ItemsSource = ItemList;
            // Keeps an existing Selected value; otherwise it picks the first item, which requires
            // the group to have at least one item or the indexing throws.
            if (this.Selected != string.Empty && this.Selected != null)
            {
                this.Items.SelectedValue = this.Selected;
            }
            else
            {
                this.Items.SelectedValue = this.ItemList[0];
            }
        }

        /// <summary>
        /// Setting DialogResult closes the modal window and becomes the value ShowDialog returns.
        /// </summary>
        private void CancelButton_Click(object sender, RoutedEventArgs e)
		{
			DialogResult = false;
		}

		private void OkButton_Click(object sender, RoutedEventArgs e)
		{
			DialogResult = true;
		}
	}
}
