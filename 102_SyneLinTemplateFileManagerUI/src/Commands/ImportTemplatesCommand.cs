using System;
using SyneLin.TemplateFileManager.Service;
using SyneLin.TemplateFileManagerUI.Tools;
using SyneLin.Templates;
using PrideZa.Mvvm.Command;
using System.IO;

namespace SyneLin.TemplateFileManagerUI.Commands
{
    /// <summary>
    /// Command to import templates from XML file to.
    /// </summary>
    /// <seealso cref="PrideZa.Mvvm.Command.CommandBase" />
    public class ImportTemplatesCommand : CommandBase, IDisposable
    {
        private ITemplateFilesManager manager;

        /// <summary>
        /// Initializes a new instance of the <see cref="ImportTemplatesCommand"/> class.
        /// </summary>
        /// <param name="manager">The manager.</param>
        public ImportTemplatesCommand(ITemplateFilesManager manager)
        {
            this.manager = manager;
        }

        /// <summary>
        /// When overridden in a derived class, defines the method to be called when the command is invoked.
        /// </summary>
        /// <param name="parameter">Data used by the command.  If the command does not require data to be passed, this object can be set to null.</param>
        public override void Execute(object parameter)
        {
            ImportTemplatesCommandArg arg = parameter as ImportTemplatesCommandArg;
            if (arg == null)
            {
                return;
            }

            // The package must contain "tfm.exp" at its root. The temp folder is left behind if
            // extraction or import throws.
            string tempdir = Tools.ExportFileHelper.CreateTempDirectory();

            Tools.ExportFileHelper.ExtractExportFile(tempdir,arg.ImportXmlFileName);

            // A null filter imports the entire package.
            manager.Import(System.IO.Path.Combine(tempdir, "tfm.exp"), arg.Filter);

            // delete temp dir with files
            if (System.IO.Directory.Exists(tempdir))
            {
                System.IO.Directory.Delete(tempdir, true);
            }
        }


        public void Dispose()
        {
            manager = null;
        }
    }
}
