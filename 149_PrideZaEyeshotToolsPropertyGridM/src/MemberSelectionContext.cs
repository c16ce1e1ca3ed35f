/*
 * Wraps a multi-selection command and its selection controller, so a caller can start a pick,
 * confirm it through the controller's OK command, and read the chosen model items from the
 * selector. A cancellation raised by the controller is passed on to the command. Handlers for
 * completion are attached directly to the command's event.
 */
using System;
using System.Collections.Generic;
using CI.Commands.Selection;
using GALVENO.DataModel;
using GALVENO.UI.Common.Commands;
using GALVENO.UI.Common.Commands.Selection;
using GALVENO.UI.Common.Selection;

namespace PrideZa.EyeshotTools.PropertyGrid.MemberSelection
{
	public class MemberSelectionContext : IMemberSelectionContext
	{
		private bool _disposedValue;

		public MemberSelectionContext(ISelector selector, ISelectionControllerCommands selectionControllerCommands, ISelectionController selectionController, MultiSelectionCommand selectionCommand)
		{
			Selector = selector;
			SelectionControllerCommands = selectionControllerCommands;
			SelectionController = selectionController;
			// The controller keeps a reference to this instance through this handler until Dispose
			// removes it.
			SelectionController.SelectionCancelled += SelectionController_SelectionCancelled;
			SelectionCommand = selectionCommand;
		}

		private void SelectionController_SelectionCancelled(object sender, EventArgs e)
		{
			SelectionCommand.Cancel();
		}

		public ISelector Selector { get; }

		public ISelectionControllerCommands SelectionControllerCommands { get; }

		public ISelectionController SelectionController { get; }

		public MultiSelectionCommand SelectionCommand { get; }

		public void ConfirmSelection()
		{
			// Returns silently when there are no controller commands, when there is no OK command,
			// or when the OK command reports that it cannot run.
			if (SelectionControllerCommands is null || !(SelectionControllerCommands.OKCommand != null) || !SelectionControllerCommands.OKCommand.CanExecute(null))
			{
				return;
			}
			SelectionControllerCommands.OKCommand.Execute(null);
		}

		public void BeginSelection(SelectionMode selectionMode)
		{
			SelectionCommand?.Execute(selectionMode);
		}

		public ICollection<IModelItem> GetSelectedItems()
		{
			return Selector.SelectedItems;
		}

		/// <summary>
		/// No separate handler list is kept here; adding and removing handlers goes straight to the
		/// command's CommandCompleted event.
		/// </summary>
		public event EventHandler<CommandActionEventArg> SelectionCompleted
		{
			add
			{
				SelectionCommand.CommandCompleted += value;
			}
			remove
			{
				SelectionCommand.CommandCompleted -= value;
			}
		}

		protected virtual void Dispose(bool disposing)
		{
			if (!_disposedValue)
			{
				if (disposing)
				{
					SelectionCommand?.Dispose();
				}
				// Runs on both paths, but the command is disposed only on the explicit Dispose
				// path. The flag turns any second call into a no-op.
				SelectionController.SelectionCancelled -= SelectionController_SelectionCancelled;
				_disposedValue = true;
			}
		}

		public void Dispose()
		{
			Dispose(disposing: true);
			GC.SuppressFinalize(this);
		}
	}
}
