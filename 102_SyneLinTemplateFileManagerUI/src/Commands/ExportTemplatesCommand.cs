using SyneLin.TemplateFileManager.Service;
using SyneLin.TemplateFileManagerUI.Tools;
using SyneLin.Templates;
using PrideZa.Mvvm.Command;
using System.IO;

namespace SyneLin.TemplateFileManagerUI.Commands
{
    /// <summary>
    /// Exports templates from DB to XML file.
    /// </summary>
    /// <seealso cref="PrideZa.Mvvm.Command.CommandBase" />
    public class ExportTemplatesCommand : CommandBase
    {
        /// <summary>
        /// When overridden in a derived class, defines the method to be called when the command is invoked.
        /// </summary>
        /// <param name="parameter">Data used by the command.  If the command does not require data to be passed, this object can be set to null.</param>
        public override void Execute(object parameter)
        {
            ExportTemplatesCommandArg arg = parameter as ExportTemplatesCommandArg;
            if (arg == null)
            {
                return;
            }

            // The package is built in a temp folder holding "tfm.exp", then packed into the export
            // file, and the folder is then deleted. An exception leaves the folder behind.
            string tempdir = Tools.ExportFileHelper.CreateTempDirectory();

            // Only when both lists are null is the whole database exported; one list null and one
            // set goes through the filtered export.
            if ((arg.Templates == null) && (arg.Tree == null))
            {
                // export all
                TemplateFilesManager.Instance.Export(System.IO.Path.Combine(tempdir, "tfm.exp"));
            }
            else
            {
                // export filtered
                TemplateFilesManager.Instance.Export(
                    System.IO.Path.Combine(tempdir, "tfm.exp"),
                    arg.Templates,
                    arg.Tree);
            }

            Tools.ExportFileHelper.CreateExportFile(tempdir, arg.ExportFileName);


            // delete temp dir with files
            if (System.IO.Directory.Exists(tempdir))
            {
                System.IO.Directory.Delete(tempdir, true);
            }
        }
    }
}
