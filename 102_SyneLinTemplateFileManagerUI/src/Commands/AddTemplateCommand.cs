using System;
using System.Runtime.CompilerServices;
using System.Xml.Serialization;
using SyneLin.TemplateFileManager.Service;
using SyneLin.Templates;
using PrideZa.Mvvm.Command;

namespace SyneLin.TemplateFileManagerUI.Commands
{
    /// <summary>
    /// Creates a record in the database.
    /// </summary>
    /// <seealso cref="PrideZa.Mvvm.Command.CommandBase" />
    internal class AddTemplateCommand : CommandBase
    {
        /// <summary>
        /// When overridden in a derived class, defines the method to be called when the command is invoked.
        /// </summary>
        /// <param name="parameter">Data used by the command.  If the command does not require data to be passed, this object can be set to null.</param>
        public override void Execute(object parameter)
        {
            // The parameter must be an AddTemplateCommandArg; any other value causes a
            // NullReferenceException on the next line.
            AddTemplateCommandArg arg = parameter as AddTemplateCommandArg;

            // Reads the manifest from the file again rather than using ManifestInstance; the last
            // argument is always Guid.Empty.
            TemplateFilesManager.Instance.InsertTeplateFile(arg.ManifestFileName, arg.TreeItemID, Guid.Empty);
        }

    }
}
