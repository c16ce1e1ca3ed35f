using System;
using System.Windows;
using SyneLin.TemplateFileManager.Model;
using SyneLin.TemplateFileManager.Service;
using PrideZa.Mvvm.Command;
using SyneLin.TemplateFileManagerUI.VM;

namespace SyneLin.TemplateFileManagerUI.Commands
{
    /// <summary>
    /// Command to add node to tree. UI relative.
    /// </summary>
    public class AddTreeItemUICommand : CommandBase, IDisposable
    {
        private ICommandContext vm;

        /// <summary>
        /// The cmd
        /// </summary>
        private AddTreeItemCommand cmd;

        /// <summary>
        /// Initializes a new instance of the <see cref="AddTreeItemUICommand"/> class.
        /// </summary>
        /// <param name="manager">The manager.</param>
        /// <param name="context">The context.</param>
        public AddTreeItemUICommand(ITemplateFilesManager manager, ICommandContext context)
        {
            vm = context;
            cmd = new AddTreeItemCommand(manager);
        }

        /// <summary>
        /// When overridden in a derived class, defines if command can be executed
        /// </summary>
        /// <param name="parameter">Data used by the command.  If the command does not require data to be passed, this object can be set to null.</param>
        /// <returns>True if command can be executed</returns>
        public override bool CanExecute(object parameter)
        {
            return cmd.CanExecute(parameter);
        }

        /// <summary>
        /// When overridden in a derived class, defines the method to be called when the command is invoked.
        /// </summary>
        /// <param name="parameter">Data used by the command.  If the command does not require data to be passed, this object can be set to null.</param>
        public override void Execute(object parameter)
        {
            // The view is rebuilt before the search, because the new folder exists only in storage
            // until then.
            cmd.Execute(parameter);
            vm.RegenerateView();
            // The search starts at Tree[0] only, so the tree must hold at least one item. A failed
            // insert searches for the previous ID.
            vm.SelectedTreeItem = vm.FindTreeItem(vm.Tree[0], cmd.CreatedFoderID);

            if (vm.SelectedTreeItem != null)
            {
                // Opens the new folder straight into in-place rename.
                vm.SelectedTreeItem.IsInEditMode = true;
            }
        }

        public void Dispose()
        {
            cmd.Dispose();
        }
    }
}
