/*
 * Wizard page that moves user-defined forces and combinations between an available list and a
 * selected list, all held on the shared wizard view model. Every handler acts only when that model
 * is a BIMWizardVMDRDesign. Force moves edit AvailableLcUserDefinedForces and
 * SelectedLcUserDefinedForces directly. Combination moves use either the whole-model lists or the
 * per-region lists, as ExportCombiForAll decides, and then raise change notices for
 * AvailableCombiRegion and SelectedCombiRegion. Entering the page rebuilds combination results,
 * and the completeness check and leaving the page both write the choices back through
 * ChangeWizardData.
 */
using SyneLin.Controls;
using SyneLin.DRDWizard;
using PrideZa.Mvvm.Vm;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Telerik.Windows.Controls;

namespace SyneLin.Wizard
{
  /// <summary>
  /// Interaction logic for DRDesignResultsPage.xaml
  /// </summary>
  public partial class DRDesignResultsPage : UserControl, IWizardPage
  {
    /// <summary>
    /// Shared wizard model passed in by the constructor; each handler casts it to
    /// BIMWizardVMDRDesign before touching any list.
    /// </summary>
    BIMWizardVM myData;
    /// <summary>
    /// Starts as a default layout so PageLayout is never null before the wizard assigns its own.
    /// </summary>
    IWizardPageLayout myPageLayout = new WizardPageLayout();
    Action myOnWizardButtonRefresh;

    /// <summary>
    /// Constructor.
    /// </summary>
    /// <param name="data">The wizard data</param>
    public DRDesignResultsPage(BIMWizardVM data)
    {

      // Stored before InitializeComponent so the field is already set if XAML event handlers fire
      // during setup.
      myData = data;

      // Required to initialize variables
      InitializeComponent();

      // Set after InitializeComponent so the XAML bindings resolve against the wizard data rather
      // than an empty context.
      DataContext = data;
    }

    /// <summary>
    /// An identification of the page.
    /// </summary>
    public string Id
    {
      // Same string that ChangePage compares against to detect that this page is being entered.
      get { return "DRDUserResultsSelection"; }
    }

    #region IWizardPage Members

    /// <summary>
    /// The WPF control of the wizard page.
    /// </summary>
    UserControl IWizardPage.Control
    {
      get { return this; }
    }

    /// <summary>
    /// The layout of the wizard window.
    /// </summary>
    public IWizardPageLayout PageLayout
    {
      get { return myPageLayout; }
      set { myPageLayout = value; }
    }

    /// <summary>
    /// Whether we can go to a previous page.
    /// </summary>
    public bool CanGoToPreviousPage
    {
      get
      {
        // Going back is always allowed, since nothing on this page blocks navigation.
        return true;
      }
    }

    /// <summary>
    /// The status of the page.
    /// </summary>
    public WizardPageStatus PageStatus
    {
      get
      {
        // Always reports that user input is required, whatever the lists contain.
        return WizardPageStatus.UserInputRequired;
      }
    }

    /// <summary>
    /// Whether the data is complete.
    /// </summary>
    public bool IsDataComplet
    {
      // Reading this property has a side effect: it pushes the current selections into the wizard
      // data, then reports the page as complete.
      get
      {
        (myData as BIMWizardVMDRDesign).ChangeWizardData();
        return true;
      }
    }

    /// <summary>
    /// A delegate, which refreshes user controls.
    /// </summary>
    public Action OnWizardButtonRefresh
    {
      // Only stored here; the page keeps the delegate the wizard supplies.
      set { myOnWizardButtonRefresh = value; }
    }

    /// <summary>
    /// The method situated toward the previous or next page.
    /// </summary>
    /// <param name="from">The previous page.</param>
    /// <param name="to">The actual page.</param>
    public void ChangePage(string from, string to)
    {
      // Combination results are rebuilt only when navigation lands on this page, so the lists
      // reflect data changed on earlier pages.
      if (to == "DRDUserResultsSelection")
      (myData as BIMWizardVMDRDesign).ChangeCombiResults();
    }

    /// <summary>
    /// Whether we can leave a page.
    /// </summary>
    /// <returns>True - by default.</returns>
    public bool CanLeavePage()
    {
        // Writes the selections back before leaving; the type check means other model types leave
        // without any update, and leaving is always allowed.
        if (myData is BIMWizardVMDRDesign)
            (myData as BIMWizardVMDRDesign).ChangeWizardData();
      
      return true;
    }

    #endregion

    /// <summary>
    /// Moves the highlighted forces from the available grid to the selected list.
    /// </summary>
    private void AddButton_Click(object sender, RoutedEventArgs e)
    {
      if (myData is BIMWizardVMDRDesign && availableGrid.SelectedItems != null && availableGrid.SelectedItems.Count > 0)
      {
        // The index never increases and always reads slot 0, so the loop ends only when removing
        // an item from the available list also drops it from the grid's selection.
        for (global::System.Int32 it = 0; it < availableGrid.SelectedItems.Count; )
        {
          object item = availableGrid.SelectedItems[it];
          (myData as BIMWizardVMDRDesign).AvailableLcUserDefinedForces.Remove(item);
          (myData as BIMWizardVMDRDesign).SelectedLcUserDefinedForces.Add(item);
        }
      }
    }

    /// <summary>
    /// Moves every available force to the selected list, keeping their order.
    /// </summary>
    private void AddAllButton_Click(object sender, RoutedEventArgs e)
    {
      if (myData is BIMWizardVMDRDesign && (myData as BIMWizardVMDRDesign).AvailableLcUserDefinedForces.Count > 0)
      {
        // The index stays at 0 while Remove shrinks the list, so each pass takes the next front
        // item; for example, with three items the count goes 3, 2, 1, 0 and the loop stops.
        for (global::System.Int32 it = 0; it < (myData as BIMWizardVMDRDesign).AvailableLcUserDefinedForces.Count; )
        {
          object item = (myData as BIMWizardVMDRDesign).AvailableLcUserDefinedForces[it];
          (myData as BIMWizardVMDRDesign).AvailableLcUserDefinedForces.Remove(item);
          (myData as BIMWizardVMDRDesign).SelectedLcUserDefinedForces.Add(item);
        }
      }
    }

    /// <summary>
    /// Reverse of AddButton_Click: moves highlighted selected forces back to the available list.
    /// </summary>
    private void RemoveButton_Click(object sender, RoutedEventArgs e)
    {
      if (myData is BIMWizardVMDRDesign && selectedGrid.SelectedItems != null && selectedGrid.SelectedItems.Count > 0)
      {
        // As in the add loop, progress depends on the removal shrinking the grid's selection,
        // since the index stays at 0.
        for (global::System.Int32 it = 0; it < selectedGrid.SelectedItems.Count; )
        {
          object item = selectedGrid.SelectedItems[it];
          (myData as BIMWizardVMDRDesign).AvailableLcUserDefinedForces.Add(item);
          (myData as BIMWizardVMDRDesign).SelectedLcUserDefinedForces.Remove(item);
        }
      }
    }

    /// <summary>
    /// Moves every selected force back to the available list, always taking the front item while
    /// the count drops to zero.
    /// </summary>
    private void RemoveAllButton_Click(object sender, RoutedEventArgs e)
    {
      if (myData is BIMWizardVMDRDesign && (myData as BIMWizardVMDRDesign).SelectedLcUserDefinedForces.Count > 0)
      {
        for (global::System.Int32 it = 0; it < (myData as BIMWizardVMDRDesign).SelectedLcUserDefinedForces.Count; )
        {
          object item = (myData as BIMWizardVMDRDesign).SelectedLcUserDefinedForces[it];
          (myData as BIMWizardVMDRDesign).AvailableLcUserDefinedForces.Add(item);
          (myData as BIMWizardVMDRDesign).SelectedLcUserDefinedForces.Remove(item);
        }
      }
    }

    /// <summary>
    /// A double-click on a row's TextBlock moves that single force; the row's DataContext is the
    /// bound item.
    /// </summary>
    private void AvailableItems_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
    {
      if (e.ClickCount >= 2 && sender is TextBlock)
      {
        object item = (sender as TextBlock).DataContext;
        // The IndexOf check keeps an item that is not in the available list from being added to
        // the selected list, which would create a duplicate.
        if (item != null && myData is BIMWizardVMDRDesign && (myData as BIMWizardVMDRDesign).AvailableLcUserDefinedForces.IndexOf(item) > -1)
        {
          (myData as BIMWizardVMDRDesign).AvailableLcUserDefinedForces.Remove(item);
          (myData as BIMWizardVMDRDesign).SelectedLcUserDefinedForces.Add(item);
        }
      }
    }

    /// <summary>
    /// Reverse double-click: moves one force from the selected list back to the available list.
    /// </summary>
    private void SelectedItems_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
    {
      if (e.ClickCount >= 2 && sender is TextBlock)
      {
        object item = (sender as TextBlock).DataContext;
        // Only moves the item if it is present in the selected list, so a stale row cannot add a
        // duplicate to the available list.
        if (item != null && myData is BIMWizardVMDRDesign && (myData as BIMWizardVMDRDesign).SelectedLcUserDefinedForces.IndexOf(item) > -1)
        {
          (myData as BIMWizardVMDRDesign).AvailableLcUserDefinedForces.Add(item);
          (myData as BIMWizardVMDRDesign).SelectedLcUserDefinedForces.Remove(item);
        }
      }
    }

    #region Combination

    /// <summary>
    /// Moves the combinations highlighted in the second available grid into the selected list.
    /// </summary>
    private void AddButton_ClickCombi(object sender, RoutedEventArgs e)
    {
      if (myData is BIMWizardVMDRDesign && availableGrid2.SelectedItems != null && availableGrid2.SelectedItems.Count > 0)
      {
        // ExportCombiForAll picks which pair of lists to edit: the whole-model lists when true,
        // the per-region lists when false.
        if ((myData as BIMWizardVMDRDesign).ExportCombiForAll)
        {
          foreach(object item in availableGrid2.SelectedItems)
          {
            (myData as BIMWizardVMDRDesign).AvailableCombiAll.Remove(item as Combination);
            (myData as BIMWizardVMDRDesign).SelectedCombiAll.Add(item as Combination);
          }
        }
        else
        {
          foreach (object item in availableGrid2.SelectedItems)
          {
            (myData as BIMWizardVMDRDesign).AvailableCombi.Remove(item as Combination);
            (myData as BIMWizardVMDRDesign).SelectedCombi.Add(item as Combination);
          }
        }

        (myData as BIMWizardVMDRDesign).RaisePropertyChanged("AvailableCombiRegion");
        (myData as BIMWizardVMDRDesign).RaisePropertyChanged("SelectedCombiRegion");
      }
    }

    /// <summary>
    /// Moves every combination that the available region view currently exposes.
    /// </summary>
    private void AddAllButton_ClickCombi(object sender, RoutedEventArgs e)
    {
      // The guard checks the region view, not the underlying list, so nothing happens when that
      // view is empty.
      if (myData is BIMWizardVMDRDesign && (myData as BIMWizardVMDRDesign).AvailableCombiRegion.Any())
      {
        if ((myData as BIMWizardVMDRDesign).ExportCombiForAll)
        {
          foreach (Combination item in (myData as BIMWizardVMDRDesign).AvailableCombiRegion)
          {
            (myData as BIMWizardVMDRDesign).AvailableCombiAll.Remove(item);
            (myData as BIMWizardVMDRDesign).SelectedCombiAll.Add(item);
          }
        }
        else
        {
          foreach (Combination item in (myData as BIMWizardVMDRDesign).AvailableCombiRegion)
          {
            (myData as BIMWizardVMDRDesign).AvailableCombi.Remove(item);
            (myData as BIMWizardVMDRDesign).SelectedCombi.Add(item);
          }
        }

        (myData as BIMWizardVMDRDesign).RaisePropertyChanged("AvailableCombiRegion");
        (myData as BIMWizardVMDRDesign).RaisePropertyChanged("SelectedCombiRegion");
      }
    }

    /// <summary>
    /// Moves the combinations highlighted in the second selected grid back to the available list.
    /// </summary>
    private void RemoveButton_ClickCombi(object sender, RoutedEventArgs e)
    {
      if (myData is BIMWizardVMDRDesign && selectedGrid2.SelectedItems != null && selectedGrid2.SelectedItems.Count > 0)
      {
        if ((myData as BIMWizardVMDRDesign).ExportCombiForAll)
        {
          foreach (object item in selectedGrid2.SelectedItems)
          {
            (myData as BIMWizardVMDRDesign).AvailableCombiAll.Add(item as Combination);
            (myData as BIMWizardVMDRDesign).SelectedCombiAll.Remove(item as Combination);
          }
        }
        else
        {
          foreach (object item in selectedGrid2.SelectedItems)
          {
            (myData as BIMWizardVMDRDesign).AvailableCombi.Add(item as Combination);
            (myData as BIMWizardVMDRDesign).SelectedCombi.Remove(item as Combination);
          }
        }

        (myData as BIMWizardVMDRDesign).RaisePropertyChanged("AvailableCombiRegion");
        (myData as BIMWizardVMDRDesign).RaisePropertyChanged("SelectedCombiRegion");
      }
    }

    /// <summary>
    /// Moves every combination in the selected region view back to the available list.
    /// </summary>
    private void RemoveAllButton_ClickCombi(object sender, RoutedEventArgs e)
    {
      if (myData is BIMWizardVMDRDesign && (myData as BIMWizardVMDRDesign).SelectedCombiRegion.Any())
      {
        if ((myData as BIMWizardVMDRDesign).ExportCombiForAll)
        {
          foreach (Combination item in (myData as BIMWizardVMDRDesign).SelectedCombiRegion)
          {
            (myData as BIMWizardVMDRDesign).AvailableCombiAll.Add(item);
            (myData as BIMWizardVMDRDesign).SelectedCombiAll.Remove(item);
          }
        }
        else
        {
          foreach (Combination item in (myData as BIMWizardVMDRDesign).SelectedCombiRegion)
          {
            (myData as BIMWizardVMDRDesign).AvailableCombi.Add(item);
            (myData as BIMWizardVMDRDesign).SelectedCombi.Remove(item);
          }
        }

        (myData as BIMWizardVMDRDesign).RaisePropertyChanged("AvailableCombiRegion");
        (myData as BIMWizardVMDRDesign).RaisePropertyChanged("SelectedCombiRegion");
      }
    }

    /// <summary>
    /// Double-click version of the combination add; the clicked row's DataContext is cast to
    /// Combination for the list calls.
    /// </summary>
    private void AvailableItems_MouseLeftButtonDownCombi(object sender, MouseButtonEventArgs e)
    {
      if (e.ClickCount >= 2 && sender is TextBlock)
      {
        object item = (sender as TextBlock).DataContext;
        if (item != null && myData is BIMWizardVMDRDesign)
        {
          if ((myData as BIMWizardVMDRDesign).ExportCombiForAll)
          {
            // A move happens only if the combination is found in the available list that matches
            // the current ExportCombiForAll mode.
            if ((myData as BIMWizardVMDRDesign).AvailableCombiAll.IndexOf(item as Combination) > -1)
            {
              (myData as BIMWizardVMDRDesign).AvailableCombiAll.Remove(item as Combination);
              (myData as BIMWizardVMDRDesign).SelectedCombiAll.Add(item as Combination);
            }
          }
          else
          {
            if ((myData as BIMWizardVMDRDesign).AvailableCombi.IndexOf(item as Combination) > -1)
            {
              (myData as BIMWizardVMDRDesign).AvailableCombi.Remove(item as Combination);
              (myData as BIMWizardVMDRDesign).SelectedCombi.Add(item as Combination);
            }
          }

          (myData as BIMWizardVMDRDesign).RaisePropertyChanged("AvailableCombiRegion");
          (myData as BIMWizardVMDRDesign).RaisePropertyChanged("SelectedCombiRegion");
        }
      }
    }

    /// <summary>
    /// Double-click version of the combination remove, guarded the same way by list membership.
    /// </summary>
    private void SelectedItems_MouseLeftButtonDownCombi(object sender, MouseButtonEventArgs e)
    {
      if (e.ClickCount >= 2 && sender is TextBlock)
      {
        object item = (sender as TextBlock).DataContext;
        if (item != null && myData is BIMWizardVMDRDesign)
        {
          if ((myData as BIMWizardVMDRDesign).ExportCombiForAll)
          {
            if ((myData as BIMWizardVMDRDesign).SelectedCombiAll.IndexOf(item as Combination) > -1)
            {
              (myData as BIMWizardVMDRDesign).AvailableCombiAll.Add(item as Combination);
              (myData as BIMWizardVMDRDesign).SelectedCombiAll.Remove(item as Combination);
            }
          }
          else
          {
            // The region views are re-announced after this branch even when no item moved.
            if ((myData as BIMWizardVMDRDesign).SelectedCombi.IndexOf(item as Combination) > -1)
            {
              (myData as BIMWizardVMDRDesign).AvailableCombi.Add(item as Combination);
              (myData as BIMWizardVMDRDesign).SelectedCombi.Remove(item as Combination);
            }
          }
          (myData as BIMWizardVMDRDesign).RaisePropertyChanged("AvailableCombiRegion");
          (myData as BIMWizardVMDRDesign).RaisePropertyChanged("SelectedCombiRegion");
        }
      }
    }
    #endregion
  }
}
