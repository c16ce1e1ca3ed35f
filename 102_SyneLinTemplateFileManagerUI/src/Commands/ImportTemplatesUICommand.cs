using System;
using Microsoft.Win32;
using SyneLin.TemplateFileManager.Service;
using SyneLin.TemplateFileManagerUI.VM;
using PrideZa.Mvvm.Command;

namespace SyneLin.TemplateFileManagerUI.Commands
{
    /// <summary>
    /// Asks for an export file and imports its templates into the store (ImportTemplatesCommand);
    /// the screen's tree is then built anew.
    /// </summary>
    public class ImportTemplatesUICommand : CommandBase, IDisposable
    {
        private ITemplateFilesManager manager;
        private ICommandContext context;

        public ImportTemplatesUICommand(ITemplateFilesManager manager, ICommandContext context)
        {
            this.manager = manager;
            this.context = context;
        }

        public override void Execute(object parameter)
        {
            var dlg = new OpenFileDialog();
            dlg.DefaultExt = ".exp";
            dlg.Filter = "Export files (.exp)|*.exp";
            if (dlg.ShowDialog() != true)
            {
                return;
            }

            // The screen that lists the file's templates for choosing (ImportControl over ImportVM)
            // waits for the Telerik grid view stand-in: all templates of the file are imported.
            var arg = new ImportTemplatesCommandArg { ImportXmlFileName = dlg.FileName };
            new ImportTemplatesCommand(manager).Execute(arg);
            context.RegenerateView();
        }

        public void Dispose()
        {
            manager = null;
            context = null;
        }
    }
}
