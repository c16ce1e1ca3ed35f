using System;
using System.Collections.Generic;
using System.IO;
using System.Windows;
using SyneLin.TemplateFileManager.Service;
using SyneLin.Templates;

namespace SyneLin.TemplateFileManagerUI.Commands
{
    /// <summary>
    /// Opens the template manager over the store an editor ships with: the store in the folder of
    /// the editor's file, closed again with the window.
    /// </summary>
    public class InstallFileEditorUICommand : ManageTemplatesUICommand
    {
        public override void Execute(object parameter)
        {
            var arg = parameter as InstallFileEditorUICommandArg;
            if (arg == null || string.IsNullOrEmpty(arg.FileName))
            {
                return;
            }

            using (var manager = new TemplateFilesManager(Path.GetDirectoryName(Path.GetFullPath(arg.FileName))))
            {
                Show(manager, arg);
            }
        }
    }

    public class InstallFileEditorUICommandArg : ManageTemplatesUICommandArg
    {
        public InstallFileEditorUICommandArg(string fileName, IList<Tuple<string, ITemplateRequest>> filter, Window windowOwner)
            : base(filter, windowOwner)
        {
            FileName = fileName;
        }

        /// <summary>The editor's file; its folder holds the store.</summary>
        public string FileName { get; private set; }
    }
}
