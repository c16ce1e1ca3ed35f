/*
 * Code-behind for a view that edits the user-defined internal force rows of the actual load case.
 * Six grids are all bound to the same InternalForces list, and the one whose selection counts
 * depends on ShowMemberName, OnWholeElement and RelativePositionValue. Button and grid handlers
 * send adds, deletes, sorting and position generation through MainVM.Wrapper cast to MainWrapper,
 * then call UpdateNecessarySort. Sorting and position generation build detached copies grouped by
 * member id and write them back onto the existing ids in list order, between a recorder open and
 * close pair. Pasting opens the recorder in the Pasting handler and closes it in the Pasted
 * handler, and pastedAction carries state between the two.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Controls;
using System.Windows;
using Telerik.Windows.Controls;
using Telerik.Windows;
using SyneLin.WsBase;
using SyneLin.WsBase.Controls;
using GALVENO.UI.Common;
using SyneLin.UserDefinedForces.Client.Main;
using SyneLin.Common;
using SyneLin.UserDefinedForces.Service.Data;
using SyneLin.UserDefinedForces.Service;

namespace SyneLin.UserDefinedForces.Client.View;

/// <summary>
/// Closes the generic grid editor over the item view model so it exists as a concrete, non-generic
/// type.
/// </summary>
public class UserDefForcesPositionsGridEditor : DiGridEditor<UserDefinedForcesDataItemVM>
{
}

public partial class UserDefinedForcesDataControl : UserControl
{
	/// <summary>
	/// Set by Pasting when rows were added and read by the Pasted handler; it keeps its last value
	/// between pastes.
	/// </summary>
	private bool pastedAction;

    /// <summary>
    /// Leaves DataContext unset, so GetSelectedItem returns null until a MainVM is assigned.
    /// </summary>
    public UserDefinedForcesDataControl()
    {
        InitializeComponent();
    }

    public UserDefinedForcesDataControl(MainVM vm)
    {
        // DataContext is assigned before InitializeComponent so markup bindings resolve against vm
        // as soon as they are created.
        DataContext = vm;
        InitializeComponent();
        // Assigning null first makes the next assignment a real change even when the same list
        // instance is set again, so the grid rebinds.
        ufdGrid.DiViewModelList = null;
        ufdGrid.DiViewModelList = vm.LoadCases.ActualItem.InternalForces;

        ufdGridRel.DiViewModelList = null;
        ufdGridRel.DiViewModelList = vm.LoadCases.ActualItem.InternalForces;

        ufdGridWholeElement.DiViewModelList = null;
        ufdGridWholeElement.DiViewModelList = vm.LoadCases.ActualItem.InternalForces;

        ufdGridName.DiViewModelList = null;
        ufdGridName.DiViewModelList = vm.LoadCases.ActualItem.InternalForces;

        ufdGridRelName.DiViewModelList = null;
        ufdGridRelName.DiViewModelList = vm.LoadCases.ActualItem.InternalForces;

        ufdGridWholeElementName.DiViewModelList = null;
        ufdGridWholeElementName.DiViewModelList = vm.LoadCases.ActualItem.InternalForces;
    }

    private void OnAddIntForcesButtonClick(object sender, RoutedEventArgs e)
    {
        // With no selected row, null is passed as the pattern; otherwise the selected row's
        // wrapper is passed as the pattern for the new item.
        if (DataContext is MainVM mainVM)
        {
            object obj = GetSelectedItem();
            (mainVM.Wrapper as MainWrapper).AddUserDefinedForcesItem((obj == null) ? null : (obj as UserDefinedForcesDataItemVM).Wrapper);
            mainVM.UpdateNecessarySort();
        }
    }

	/// <summary>
	/// Reads the grid that matches the current display mode. For example, with ShowMemberName
	/// false, OnWholeElement false and RelativePositionValue true, ufdGridRel is used.
	/// </summary>
	private UserDefinedForcesDataItemVM GetSelectedItem()
	{
		if (DataContext is MainVM mainVM)
		{
            object obj = null;
			if (mainVM.ShowMemberName)
			{
				if (mainVM.LoadCases.ActualItem.OnWholeElement)
				{
					obj = ufdGridWholeElementName.SelectedItem;
				}
				else
				{
					obj = ((!mainVM.LoadCases.ActualItem.RelativePositionValue) ? ((object)ufdGridName.SelectedItem) : ((object)ufdGridRelName.SelectedItem));
				}
			}
			else if (mainVM.LoadCases.ActualItem.OnWholeElement)
			{
				obj = ufdGridWholeElement.SelectedItem;
			}
			else
			{
				obj = ((!mainVM.LoadCases.ActualItem.RelativePositionValue) ? ((object)ufdGrid.SelectedItem) : ((object)ufdGridRel.SelectedItem));
			}
			// The as cast yields null if the selection is of some other type.
			if (obj != null)
			{
				return obj as UserDefinedForcesDataItemVM;
			}
		}
		return null;
	}

	private void OnDeleteIntForcesButtonClick(object sender, RoutedEventArgs e)
    {
        // The clicked element's DataContext is the row's view model. The handler returns when that
        // is not an IDiViewModel or the view has no MainVM.
        if (!((e.OriginalSource as FrameworkElement).DataContext is IDiViewModel iDiViewModel) || !(DataContext is MainVM mainVM))
        {
            return;
        }
        // When the row is the last one of its load case, it is not removed. It is passed as the
        // second argument of DeleteUserForcesItems with a null id list, the same slot OnDeleteAll
        // uses for the row it keeps.
        if (!CanDelete(iDiViewModel.Id))
        {
            UserDefinedForcesDataItemWr at = (mainVM.Wrapper as MainWrapper).UserDefinedForces.GetAt(iDiViewModel.Id);
            if (at != null)
            {
                (mainVM.Wrapper as MainWrapper).DeleteUserForcesItems(null, at);
            }
            return;
        }
        (mainVM.Wrapper as MainWrapper).RemoveUserDefinedForcesItem(iDiViewModel.Id);
        mainVM.UpdateNecessarySort();
    }

	/// <summary>
	/// True when the id is unknown or another item shares its LoadCaseID. For example, if load case
	/// 3 holds ids 5 and 8, deleting 5 gives true; once only 5 remains, it gives false.
	/// </summary>
	private bool CanDelete(int itemId)
	{
		MainVM mainVM = DataContext as MainVM;
		UserDefinedForcesDataItemWr deletedItem = (mainVM.Wrapper as MainWrapper).UserDefinedForces.GetAt(itemId);
		return deletedItem == null || (mainVM.Wrapper as MainWrapper).UserDefinedForces.Values.Any((IDiWrapper u) => u.Id != deletedItem.Id && (u as UserDefinedForcesDataItemWr).LoadCaseID == deletedItem.LoadCaseID);
	}

	/// <summary>
	/// Runs before the grid applies the clipboard. It marks the event handled, then grows the list
	/// so the pasted rows fit.
	/// </summary>
	private void Rad2DGridView_Pasting(object sender, GridViewClipboardEventArgs e)
    {
        BeginEdit(e);
        if (DataContext is MainVM)
        {
            UserDefinedForcesDataItemVM selected = GetSelectedItem();
            Pasting(selected);
        }
    }

    /// <summary>
    /// The recorder opened here stays open until Rad2DGridView_Pasted closes it, so both the added
    /// rows and the pasted values fall between one open and close.
    /// </summary>
    private void Pasting(UserDefinedForcesDataItemVM selected)
    {
        MainVM mainVM = DataContext as MainVM;
        (mainVM.Wrapper as MainWrapper).SetRecorderOpened(b: true, TaskIdent.UserDefinedForcesTask, "Pasting");
        int actualId = mainVM.LoadCases.ActualItem.InternalForces.ActualId;
        // IndexOf gives -1 when selected is null or not in the list.
        int startIndex = mainVM.LoadCases.ActualItem.InternalForces.List.IndexOf(selected);
        List<string[]> clipboardRows = ClipboardHelper.ParseClipboardData();
        int pastedRowCount = ((clipboardRows == null) ? 0 : clipboardRows.Count);
        // Example: with 5 rows, startIndex 3 and 4 clipboard rows, 3+4=7 ≥ 5, so 2 items are added
        // and indices 3 to 6 exist. With startIndex 1 the sum equals 5 and the call asks for 0
        // items.
        if (startIndex + pastedRowCount >= mainVM.LoadCases.ActualItem.InternalForces.List.Count)
        {
            IList<int> addedIds = (mainVM.Wrapper as MainWrapper).AddUserDefinedForcesItems(selected?.Wrapper, startIndex + pastedRowCount - mainVM.LoadCases.ActualItem.InternalForces.List.Count);
            pastedAction = addedIds != null && addedIds.Count > 0;
            // Restores the actual item captured before the add, so the paste target stays the
            // same.
            mainVM.LoadCases.ActualItem.InternalForces.ActualId = actualId;
        }
    }

    /// <summary>
    /// Runs after the grid has written the pasted values and closes the recorder opened in Pasting.
    /// </summary>
    private void Rad2DGridView_Pasted(object sender, RadRoutedEventArgs e)
    {
		if (pastedAction)
		{
			PastedAction();
		}
		MainVM mainVM = DataContext as MainVM;
        mainVM.UpdateNecessarySort();
        (mainVM.Wrapper as MainWrapper).SetRecorderOpened(b: false, TaskIdent.UserDefinedForcesTask, "Pasting");
        EndEdit(e);
    }

    private void PastedAction()
    {
    }

    /// <summary>
    /// Marking the routed event handled stops it from reaching parent elements.
    /// </summary>
    private void BeginEdit(RoutedEventArgs e)
    {
        e.Handled = true;
    }

    private void EndEdit(RoutedEventArgs e)
    {
        e.Handled = true;
    }

    /// <summary>
    /// Keeps the first row and passes the ids of all other rows as the list; an empty list returns
    /// at once.
    /// </summary>
    private void OnDeleteAll(object sender, RoutedEventArgs e)
    {
        MainVM mainVM = DataContext as MainVM;
        UserDefinedForcesDataItemVM userDefinedForcesDataItemVM = mainVM.LoadCases.ActualItem.InternalForces.List.FirstOrDefault();
        if (userDefinedForcesDataItemVM == null)
        {
            return;
        }
        List<int> list = new List<int>();
        foreach (UserDefinedForcesDataItemVM item in mainVM.LoadCases.ActualItem.InternalForces.List.Where((UserDefinedForcesDataItemVM i) => i.Id != userDefinedForcesDataItemVM.Id))
        {
            list.Add(item.Id);
        }
        (mainVM.Wrapper as MainWrapper).DeleteUserForcesItems(list, userDefinedForcesDataItemVM.Wrapper);
        mainVM.UpdateNecessarySort();
    }

    private void ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
    {
        // SelectionChanged can fire while the XAML is still loading, before the named grid fields
        // are assigned.
        if (ufdGrid != null && ufdGridRel != null && ufdGridWholeElement != null && ufdGridName != null && ufdGridRelName != null && ufdGridWholeElementName != null)
        {
            MainVM mainVM = DataContext as MainVM;
            // Uses the same null-first rebinding as the constructor so every grid picks up
            // ActualItem's current list.
            ufdGrid.DiViewModelList = null;
            ufdGrid.DiViewModelList = mainVM.LoadCases.ActualItem.InternalForces;
            ufdGridRel.DiViewModelList = null;
            ufdGridRel.DiViewModelList = mainVM.LoadCases.ActualItem.InternalForces;
            ufdGridWholeElement.DiViewModelList = null;
            ufdGridWholeElement.DiViewModelList = mainVM.LoadCases.ActualItem.InternalForces;
            ufdGridName.DiViewModelList = null;
            ufdGridName.DiViewModelList = mainVM.LoadCases.ActualItem.InternalForces;
            ufdGridRelName.DiViewModelList = null;
            ufdGridRelName.DiViewModelList = mainVM.LoadCases.ActualItem.InternalForces;
            ufdGridWholeElementName.DiViewModelList = null;
            ufdGridWholeElementName.DiViewModelList = mainVM.LoadCases.ActualItem.InternalForces;
            UserDefinedForcesDataItemVM selectedItem = GetSelectedItem();
            // Keeps ActualMember in step with the member of the newly selected row.
            if (selectedItem != null && selectedItem.MemberID != mainVM.ActualMember)
            {
                mainVM.ActualMember = selectedItem.MemberID;
            }
            mainVM.UpdateNecessarySort();
        }
    }

	private void OnSortItems(object sender, RoutedEventArgs e)
	{
		MainVM mainVM = DataContext as MainVM;
		// Nothing to do with fewer than two rows or when NecessarySort is false.
		if (mainVM.LoadCases.ActualItem.InternalForces.List.Count < 2 || !mainVM.NecessarySort)
		{
			return;
		}
		IList<UserDefinedForcesDataItem> list = OrderUserForcesByMember(orderByPosition: true);
		// Rows that OrderUserForcesByMember drops make the counts differ, and an index-wise
		// write-back would then misalign, so the sort is abandoned.
		if (list.Count != mainVM.LoadCases.ActualItem.InternalForces.List.Count)
		{
			return;
		}
		(mainVM.Wrapper as MainWrapper).SetRecorderOpened(b: true, TaskIdent.UserDefinedForcesTask, "SortItems");
		// Rows are not moved. Each existing id, in list order, receives the data of the i-th
		// sorted copy. For example, ids 10, 11, 12 with (member, X) of (4,5), (2,0), (4,1) receive
		// (2,0), (4,1), (4,5).
		for (int i = 0; i < mainVM.LoadCases.ActualItem.InternalForces.List.Count; i++)
		{
			int id = mainVM.LoadCases.ActualItem.InternalForces.List.ElementAt(i).Id;
			UserDefinedForcesDataItem data = list.ElementAt(i);
			(mainVM.Wrapper as MainWrapper).UpdateUserDefinedForcesItem(id, data);
		}
		(mainVM.Wrapper as MainWrapper).SetRecorderOpened(b: false, TaskIdent.UserDefinedForcesTask, "SortItems");
		mainVM.UpdateNecessarySort();
	}

	/// <summary>
	/// Walks distinct member ids in ascending order: each pass takes the smallest MemberID above
	/// the previous one, starting from -1. Rows with a negative MemberID are never picked. If any
	/// row has MemberID 0, the first pass lands on 0 and the loop ends, so the result is shorter
	/// than the list and both callers return unchanged.
	/// </summary>
	private IList<UserDefinedForcesDataItem> OrderUserForcesByMember(bool orderByPosition)
	{
		MainVM mainVM = DataContext as MainVM;
		List<UserDefinedForcesDataItem> list = new List<UserDefinedForcesDataItem>();
		int memberId = -1;
		while (memberId != 0 && mainVM.LoadCases.ActualItem.InternalForces.List.Any((UserDefinedForcesDataItemVM s) => s.MemberID > memberId))
		{
			memberId = mainVM.LoadCases.ActualItem.InternalForces.List.Where((UserDefinedForcesDataItemVM s) => s.MemberID > memberId).Min((UserDefinedForcesDataItemVM s) => s.MemberID);
			if (memberId > 0)
			{
				IEnumerable<UserDefinedForcesDataItemVM> enumerable = mainVM.LoadCases.ActualItem.InternalForces.List.Where((UserDefinedForcesDataItemVM s) => s.MemberID == memberId);
				if (orderByPosition)
				{
					// OrderBy is a stable sort, so rows with equal X keep their list order.
					enumerable = mainVM.LoadCases.ActualItem.InternalForces.List.Where((UserDefinedForcesDataItemVM s) => s.MemberID == memberId).OrderBy((UserDefinedForcesDataItemVM x) => x.X);
				}
				if (enumerable != null)
				{
					foreach (UserDefinedForcesDataItemVM item in enumerable)
					{
						// The copies have ID -1 and are detached from the view models; only their
						// data is written back later by id.
						list.Add(new UserDefinedForcesDataItem
						{
							ID = -1,
							LoadCaseID = item.LoadCaseID,
							MemberID = item.MemberID,
							MemberName = item.MemberName,
							X = item.X,
							N = item.N,
							Vy = item.Vy,
							Vz = item.Vz,
							Mx = item.Mx,
							My = item.My,
							Mz = item.Mz
						});
					}
				}
			}
		}
		return list;
	}

	/// <summary>
	/// Spaces each member's rows evenly from 0. For example, 3 rows give X values 0, 0.5 and 1 when
	/// positions are relative, or 0, 3 and 6 for a member of length 6. A NaN length falls back to
	/// the relative step, and a single row gets X 0.
	/// </summary>
	private void OnGeneratePositons(object sender, RoutedEventArgs e)
	{
		MainVM mainVM = DataContext as MainVM;
		if (mainVM.LoadCases.ActualItem.InternalForces.List.Count < 2)
		{
			return;
		}
		IList<UserDefinedForcesDataItem> list = OrderUserForcesByMember(orderByPosition: false);
		if (list.Count != mainVM.LoadCases.ActualItem.InternalForces.List.Count)
		{
			return;
		}
		int actMemberId = -1;
		while (mainVM.LoadCases.ActualItem.InternalForces.List.Any((UserDefinedForcesDataItemVM s) => s.MemberID > actMemberId))
		{
			// The count check above guarantees that list and the view-model list hold the same
			// member ids, so Min here always finds a value while the loop condition holds.
			actMemberId = list.Where((UserDefinedForcesDataItem s) => s.MemberID > actMemberId).Min((UserDefinedForcesDataItem m) => m.MemberID);
			int rowCount = list.Count((UserDefinedForcesDataItem m) => m.MemberID == actMemberId);
			if (rowCount > 0)
			{
				double step = 0.0;
				if (rowCount > 1)
				{
					double memberLength = mainVM.GetMemberLength(actMemberId);
					step = ((mainVM.LoadCases.ActualItem.RelativePositionValue || double.IsNaN(memberLength)) ? (1.0 / (double)(rowCount - 1)) : (memberLength / (double)(rowCount - 1)));
				}
				double position = 0.0;
				foreach (UserDefinedForcesDataItem item in list.Where((UserDefinedForcesDataItem m) => m.MemberID == actMemberId))
				{
					// The copies are objects in list, so setting X here changes the data written
					// back below.
					item.X = position;
					position += step;
				}
			}
		}
		(mainVM.Wrapper as MainWrapper).SetRecorderOpened(b: true, TaskIdent.UserDefinedForcesTask, "GeneratePositons");
		// Writes back by index as OnSortItems does. Because list is grouped by member, this also
		// regroups rows by member id, keeping each member's rows in their existing order.
		for (int i = 0; i < mainVM.LoadCases.ActualItem.InternalForces.List.Count; i++)
		{
			int id = mainVM.LoadCases.ActualItem.InternalForces.List.ElementAt(i).Id;
			UserDefinedForcesDataItem data = list.ElementAt(i);
			(mainVM.Wrapper as MainWrapper).UpdateUserDefinedForcesItem(id, data);
		}
		(mainVM.Wrapper as MainWrapper).SetRecorderOpened(b: false, TaskIdent.UserDefinedForcesTask, "GeneratePositons");
		mainVM.UpdateNecessarySort();
	}
}
