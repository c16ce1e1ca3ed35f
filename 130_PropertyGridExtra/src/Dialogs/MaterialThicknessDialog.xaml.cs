/*
 * Lets the user edit an ordered list of thickness bands, each running from BeforeThickness to
 * MaxThickness with its own Fy and Fu, and keeps neighbouring bands joined. The constructor wraps
 * the given rows in an observable collection and subscribes to each row's ThicknessUpdated event
 * before the view is built. When the selected row's upper limit changes, the handler copies it
 * into the next row's lower limit. The plus and minus buttons insert or remove rows and repair the
 * limits around them. After each change, UpdateItems recomputes every row's upper validation bound
 * and editability, and DataSource is announced as changed.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using MahApps.Metro.Controls;

namespace PropertyGrid.Extra.Dialogs
{
	/// <summary>
	/// Interaction logic for MaterialThicknessDialog.xaml
	/// </summary>
	public partial class MaterialThicknessDialog : MetroWindow, INotifyPropertyChanged
	{
		/// <summary>
		/// The rows in display order; each row's lower limit is meant to equal the previous row's
		/// MaxThickness.
		/// </summary>
		public ObservableCollection<MaterialStrengthInternal> DataSource { get; set; }
		public string ThicknessHeader { get; set; }
		public string FyHeader { get; set; }
		public string FuHeader { get; set; }

		public MaterialThicknessDialog(List<MaterialStrengthInternal> materialStrengths, string thicknessHeader, string fyHeader, string fuHeader)
		{
			ThicknessHeader = thicknessHeader;
			FyHeader = fyHeader;
			FuHeader = fuHeader;
			DataSource = new ObservableCollection<MaterialStrengthInternal>(materialStrengths);

            foreach(MaterialStrengthInternal item in DataSource)
            {
				item.ThicknessUpdated += Item_ThicknessUpdated;
            }

			// Runs before InitializeComponent, so the view sees NextItemMaxThickness and CanEdit
			// already filled in when it first binds.
			UpdateItems();

			InitializeComponent();
		}

		/// <summary>
		/// Change next item max thickness, and do not allow to change last item
		/// </summary>
		private void UpdateItems()
		{
			// Each row is bounded by the next row's MaxThickness, and the last row gets positive
			// infinity and is locked; for maxima 10, 20 and infinity this gives bounds 20,
			// infinity and infinity, and CanEdit true, true and false.
			for (int i=0; i<DataSource.Count; i++)
			{
				DataSource[i].NextItemMaxThickness = i < DataSource.Count - 1 ? DataSource[i + 1].MaxThickness : double.PositiveInfinity;
				DataSource[i].CanEdit = !(i == DataSource.Count - 1);
			}
		}

		private void Item_ThicknessUpdated(object sender, CollectionChangeEventArgs e)
		{
			lock (this)
			{
				MaterialStrengthInternal item = (MaterialStrengthInternal)e.Element;

				// during deleting, there is just for one event, that shows, that we are trying to getting out of the list
				if (temp.SelectedIndex + 1 >= DataSource.Count || temp.SelectedIndex == -1) 
				{
					UpdateItems();
					return;
				}

				// The row after the selection is the one whose lower limit follows the edited
				// upper limit.
				MaterialStrengthInternal correspondingItem = DataSource[temp.SelectedIndex + 1];

				// Nothing to do when the next row already starts where this one ends.
				if (correspondingItem.BeforeThickness == item.MaxThickness) return;

				// Only an edit of the selected row itself is propagated, so events raised by other
				// rows do not shift the selected row's neighbour.
				if (temp.SelectedIndex == DataSource.IndexOf((MaterialStrengthInternal)sender))
				{
					correspondingItem.BeforeThickness = item.MaxThickness;
					// Assigning the row back to its own index makes the ObservableCollection raise
					// a Replace notification for that slot.
					DataSource[temp.SelectedIndex + 1] = correspondingItem;

					UpdateItems();

					PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(DataSource)));
				}
			}
		}

		public event PropertyChangedEventHandler? PropertyChanged;

		#region buttons

		private void Cancel_Click(object sender, RoutedEventArgs e)
		{
			this.DialogResult = false;
		}

		private void OK_Click(object sender, RoutedEventArgs e)
		{
			this.DialogResult = true;
		}

		private void Plus_Click(object sender, RoutedEventArgs e)
		{
			// Appends when there is no selection or the last row is selected. Closing an
			// open-ended last row ends it at the row before it, or at its own start when it is
			// the only row.
			if (temp.SelectedIndex == DataSource.Count - 1 || temp.SelectedIndex == - 1) // append new element to the end
			{
				MaterialStrengthInternal lastItem = DataSource.Last();
				if (lastItem.MaxThickness == Double.PositiveInfinity)
				{
					// Example: with rows 0–10 and 10–infinity and the last row selected, the last
					// row's MaximumThickness becomes 10 and the new row starts at 10 with no upper
					// limit. This assignment raises ThicknessUpdated, which takes the handler's
					// early-return path.
					lastItem.MaxThickness = DataSource.Count < 2 ? lastItem.BeforeThickness : DataSource[DataSource.Count - 2].MaxThickness;
				}
				MaterialStrengthInternal newItem = new MaterialStrengthInternal
				{
					Fu = lastItem.Fu,
					FuHeader = lastItem.FuHeader,
					Fy = lastItem.Fy,
					FyHeader = lastItem.FyHeader,
					Strength = new()
					{
						Fu = lastItem.Fu,
						Fy = lastItem.Fy,
						F = lastItem.Strength.F,
						MaxThickness = Double.PositiveInfinity
					},
					BeforeThickness = lastItem.MaxThickness,
					MaxThickness = Double.PositiveInfinity,
					NextItemMaxThickness = Double.PositiveInfinity
				};

				DataSource.Add(newItem);
				DataSource[DataSource.Count - 1].ThicknessUpdated += Item_ThicknessUpdated;
            }
            else
            {
                MaterialStrengthInternal currentItem = DataSource[temp.SelectedIndex];
                // Inserts a copy of the selected row directly after it, starting and ending at the
                // selected row's MaxThickness. For example, selecting 10 < t ≤ 20 adds 20 < t ≤
                // 20.
                MaterialStrengthInternal newItem = new MaterialStrengthInternal
                {
                    Fu = currentItem.Fu,
                    FuHeader = currentItem.FuHeader,
                    Fy = currentItem.Fy,
                    FyHeader = currentItem.FyHeader,
                    Strength = new()
                    {
                        Fu = currentItem.Fu,
                        Fy = currentItem.Fy,
                        F = currentItem.Strength.F,
                        MaxThickness = currentItem.MaxThickness
                    },
                    BeforeThickness = currentItem.MaxThickness,
                    MaxThickness = currentItem.MaxThickness,
                    NextItemMaxThickness = currentItem.NextItemMaxThickness
                };

                DataSource.Insert(temp.SelectedIndex + 1, newItem);
                DataSource[temp.SelectedIndex + 1].ThicknessUpdated += Item_ThicknessUpdated;
            }
			UpdateItems();
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(DataSource)));
        }

		private void Minus_Click(object sender, RoutedEventArgs e)
		{
			// Nothing happens without a selection, and the only remaining row can never be
			// removed.
			if (temp.SelectedIndex == -1)
				return;
			if (DataSource.Count == 1)
				return;
			if (DataSource.Count > 1 && temp.SelectedIndex == 0)
			{
				// Removing the first row makes the next row start at 0.
				DataSource[1].BeforeThickness = 0;
			}
			else if (temp.SelectedIndex == DataSource.Count - 1)
			{
				// Removing the last row passes its upper limit, usually infinity, to the row
				// before it, so the table stays open-ended.
				DataSource[DataSource.Count - 2].MaxThickness = DataSource[DataSource.Count - 1].MaxThickness;
			}
			else
			{
				// Removing a middle row joins its neighbours. For example, removing 10–20 between
				// 0–10 and 20–30 turns the third row into 10 < t ≤ 30.
				DataSource[temp.SelectedIndex + 1].BeforeThickness = DataSource[temp.SelectedIndex - 1].MaxThickness;
			}

			DataSource.RemoveAt(temp.SelectedIndex);
			UpdateItems();
			PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(DataSource)));
		}
        
		#endregion 
    }
}
