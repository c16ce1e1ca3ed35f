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
    /// Shows the templates of the application's store that match a request; the template chosen
    /// with OK is in Selectedtemplate (null when cancelled or a folder was chosen).
    /// </summary>
    internal class SelectTemplateUICommand : CommandBase
    {
        public IIndexRecord Selectedtemplate { get; private set; }

        public override void Execute(object parameter)
        {
            Selectedtemplate = null;
            var arg = parameter as SelectTemplateUICommandArg;
            if (arg == null)
            {
                return;
            }

            var vm = new SelectTemplateVM(arg.Request);
            var window = new TemplateFileMngWindow(TemplateFileMngWindow.Buttons.BTN_OK_CANCEL);
            window.MyContent.Content = new SelectTemplateControl();
            window.MyContent.DataContext = vm;
            window.Title = Resources.AllTemplates;
            window.Owner = arg.WindowOwner;
            window.Height = 700;
            window.Width = 750;

            window.ShowDialog();

            if (window.DialogResult == true && vm.SelectedTreeItem != null && vm.SelectedTreeItem.ItemType != TreeItemType.Folder)
            {
                Selectedtemplate = TemplateFilesManager.Instance.GetTemplate(vm.SelectedTreeItem.ID);
            }

            window.Owner = null;
            vm.Dispose();
        }
    }

    internal class SelectTemplateUICommandArg
    {
        public SelectTemplateUICommandArg(ITemplateRequest request, Window windowOwner)
        {
            Request = request;
            WindowOwner = windowOwner;
        }

        public ITemplateRequest Request { get; private set; }

        public Window WindowOwner { get; private set; }
    }
}
