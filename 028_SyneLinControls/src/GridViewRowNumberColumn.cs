using System;
using System.Windows;
using System.Windows.Controls;
using Telerik.Windows.Controls.GridView;


namespace SyneLin.Controls
{
  /// <summary>
  /// GridViewDataColumn that shows the row number as its content.
  /// </summary>
  public class GridViewRowNumberColumn : Telerik.Windows.Controls.GridViewColumn
  {
    /// <summary>
    /// The predefined UniqueName.
    /// </summary>
    public const string UniqueNameIdentifier = "RowNumberColumn";

    private string myToolTip;

    /// <summary>
    /// Initializes the GridViewRowNumberColumn with default values.
    /// </summary>
    public GridViewRowNumberColumn()
    {
      // The UniqueName is fixed, so each grid can hold only one row number column under that name.
      this.Header = "#";
      this.Width = Telerik.Windows.Controls.GridViewLength.Auto;
      this.MinWidth = 20;
      this.IsGroupable = false;
      this.IsReadOnly = true;
      this.SelectRowOnClick = true;
      this.UniqueName = UniqueNameIdentifier;
    }

    /// <summary>
    /// Gets or sets a value indicating whether to select the GridViewRow when the cell is clicked.
    /// </summary>
    public bool SelectRowOnClick { get; set; }

    public string ToolTipText
    {
      get
      {
        return myToolTip;
      }

      set
      {
        myToolTip = value;
        ControlUtil.UpdateToolTip(this, myToolTip);
      }
    }

    #region Overrides

    /// <summary>
    /// Creates the RowNumberColumnPresenter for this given GridViewCell.
    /// </summary>
    /// <param name="cell">The GridViewCell to create an element for.</param>
    /// <param name="dataItem">The data item</param>
    /// <returns>The newly created element.</returns>
    public override FrameworkElement CreateCellElement(GridViewCell cell, object dataItem)
    {
      // Reuses the presenter already in the cell so recycled cells do not stack extra click
      // handlers.
      var control = cell.Content as RowNumberPresenter;
      if (control == null)
      {
        control = new RowNumberPresenter(this.DataControl, dataItem);
        control.HorizontalAlignment = HorizontalAlignment.Stretch;
        control.VerticalAlignment = VerticalAlignment.Stretch;
        if (this.SelectRowOnClick)
        {
          // The handler captures this cell, so on click it selects whatever row currently owns the
          // cell.
          control.MouseLeftButtonUp += (sender, e) =>
          {
            var row = cell.ParentRow;
            if (row != null)
            {
              row.IsSelected = row.IsCurrent = true;
            }
          };
        }
      }

      return control;
    }
    #endregion

    /// <summary>
    /// TextBlock with Text that is the 1 + the number of
    /// the GridViewItem this particular TextBlock is part of.
    /// </summary>
    public class RowNumberPresenter : TextBlock
    {
      /// <summary>
      /// The GridViewDataControl 
      /// </summary>
      private GridViewDataControl parentControl;

      /// <summary>
      /// Initializes a new instance of the RowNumberPresenter class.
      /// </summary>
      /// <param name="parentControl">The GridViewDataControl the presenter belongs to.</param>
      /// <param name="dataItem">The data item.</param>
      public RowNumberPresenter(GridViewDataControl parentControl, object dataItem)
      {
        this.ParentControl = parentControl;
        this.SetText(dataItem);
        this.DataContextChanged += (sender, e) => this.SetText(e.NewValue);
      }

      /// <summary>
      /// Gets the GridViewDataControl that contains this element.
      /// </summary>
      public GridViewDataControl ParentControl
      {
        get
        {
          return this.parentControl;
        }

        private set
        {
          if (this.parentControl != null)
          {
            // Detaches from the old grid first so the presenter does not keep updating from a grid
            // it no longer belongs to.
            this.parentControl.Items.CollectionChanged -= this.Items_CollectionChanged;
          }

          this.parentControl = value;
          if (this.parentControl != null)
          {
            this.parentControl.Items.CollectionChanged += this.Items_CollectionChanged;
          }
        }
      }

      private void Items_CollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
      {
        // Skips the renumber when an item is appended at the end, since existing numbers do not
        // change; inserts, removals and resets renumber.
        if (e.Action != System.Collections.Specialized.NotifyCollectionChangedAction.Add ||
            e.NewStartingIndex != this.ParentControl.Items.Count - 1)
        {
          SetText(this.DataContext);
        }
      }

      private void SetText(object dataItem)
      {
        // When grouping, the number is the 1-based position inside the group; otherwise the
        // overall index below is used.
        if (this.ParentControl.IsGrouping)
        {
          var group = ParentControl.FindGroupByItem(dataItem);
          if (group != null && group.Items is System.Collections.ObjectModel.ReadOnlyObservableCollection<object> items)
          {
            SetText((items.IndexOf(dataItem) + 1).ToString());
            return;
          }
        }

        // IndexOf returns -1 for an item not in the list, which displays as "0".
        this.SetText((this.ParentControl.Items.IndexOf(dataItem) + 1).ToString());
      }

      private void SetText(string text)
      {
        this.Text = text;
      }
    }
  }
}
