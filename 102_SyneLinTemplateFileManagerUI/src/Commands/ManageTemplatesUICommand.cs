using System;
using System.Collections.Generic;
using System.Windows;
using SyneLin.TemplateFileManager.Service;
using SyneLin.TemplateFileManagerUI.Properties;
using SyneLin.TemplateFileManagerUI.View;
using SyneLin.TemplateFileManagerUI.VM;
using SyneLin.Templates;
using PrideZa.Mvvm.Command;

namespace SyneLin.TemplateFileManagerUI.Commands
{
    /// <summary>
    /// Opens the template manager (the tree of folders and templates with their editor) over the
    /// application's store as a modal window.
    /// </summary>
    public class ManageTemplatesUICommand : CommandBase
    {
        public override void Execute(object parameter)
        {
            Show(TemplateFilesManager.Instance, parameter as ManageTemplatesUICommandArg);
        }

        /// <summary>Shows the manager of the given store; the window's closing writes pending edits.</summary>
        protected void Show(ITemplateFilesManager manager, ManageTemplatesUICommandArg arg)
        {
            var vm = new ManageTemplatesVM(manager, arg);
            var window = new TemplateFileMngWindow(TemplateFileMngWindow.Buttons.BTN_CLOSE);
            var control = new ManageTemplatesControl();
            // The view model shares the tree's selected items.
            vm.SelectedItemsLst = control.tree.SelectedItems;

            window.MyContent.Content = control;
            window.DataContext = vm;
            window.Title = Resources.TemplateManager;
            window.Owner = arg.WindowOwner;
            window.Height = 750;
            window.Width = 1050;

            window.ShowDialog();

            window.Owner = null;
            vm.Dispose();
        }
    }

    /// <summary>
    /// The filters the manager offers (named requests; null: all templates) and the owner of its
    /// window.
    /// </summary>
    public class ManageTemplatesUICommandArg
    {
        public ManageTemplatesUICommandArg(IList<Tuple<string, ITemplateRequest>> filter, Window windowOwner)
        {
            Filter = filter;
            WindowOwner = windowOwner;
        }

        public IList<Tuple<string, ITemplateRequest>> Filter { get; private set; }

        public Window WindowOwner { get; private set; }
    }
}
