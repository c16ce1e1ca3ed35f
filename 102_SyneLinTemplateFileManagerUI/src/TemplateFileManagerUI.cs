using System;
using System.Collections.Generic;
using System.Windows;
using SyneLin.TemplateFileManager.Model;
using SyneLin.TemplateFileManager.Service;
using SyneLin.Templates;
using SyneLin.TemplateFileManagerUI.Commands;

namespace SyneLin.TemplateFileManagerUI
{
    /// <summary>
    /// Creates class that is wrapper for texmpalte functionality
    /// </summary>
    public class TemplateFileManagerUI
    {
        /// <summary>
        /// Per instance, so each new TemplateFileManagerUI runs the version check again on its
        /// first dialog; InstallFileEditor neither runs nor clears it.
        /// </summary>
        private bool checkVersion = true;

        /// <summary>
        /// Creates TempalateFileManagerUI object
        /// </summary>
        public TemplateFileManagerUI()
        {
        }

        /// <summary>
        /// Opens Window for selecting template.
        /// </summary>
        /// <param name="windowOwner">Owner object</param>
        /// <param name="request">Filter</param>
        /// <returns>Template or null</returns>
        public IIndexRecord SelectTemplate(Window windowOwner, ITemplateRequest request)
        {
            // The version check runs before the first dialog of this instance and is then skipped
            // for the rest of its life.
            if (checkVersion)
            {
                new CheckDBVersionUICommand().Execute(windowOwner);
                checkVersion = false;
            }

            SelectTemplateUICommand cmd = new SelectTemplateUICommand();
            cmd.Execute(new SelectTemplateUICommandArg(request, windowOwner));

            // Null when the user closes the dialog without choosing a template.
            return cmd.Selectedtemplate;
        }

        /// <summary>
        /// Opens Window for adding template file
        /// </summary>
        /// <param name="windowOwner">Window owner</param>
        /// <param name="templateFileManifest">full filename (with path) of the manifest to be added</param>
        /// <returns>return guid of added tempalte</returns>
        public Guid AddTemplateFile(Window windowOwner, string templateFileManifest, Guid lastSelectedTreeItemID)
        {
            if (checkVersion)
            {
                new CheckDBVersionUICommand().Execute(windowOwner);
                checkVersion = false;
            }

            AddTemplateUICommand cmd = new AddTemplateUICommand();
            cmd.Execute(new AddTemplateUICommandArg(templateFileManifest, windowOwner, lastSelectedTreeItemID));
                        
            // The returned ID comes from the command after its dialog closes, so callers can pass
            // it back as lastSelectedTreeItemID on the next call.
            return cmd.SelectedTreeItemID;
        }

        /// <summary>
        /// Opens Template file manager, manages all templates
        /// </summary>
        /// <param name="windowOwner">Window owner</param>
        /// <param name="filter">List of filter groups with names</param>
        public void OpenTemplateFileManager(Window windowOwner, IList<Tuple<string, ITemplateRequest>> filter)
        {
            if (checkVersion)
            {
                new CheckDBVersionUICommand().Execute(windowOwner);
                checkVersion = false;
            }
            ManageTemplatesUICommand manageTemplatesUICommand = new ManageTemplatesUICommand();
            manageTemplatesUICommand.Execute(new ManageTemplatesUICommandArg(filter, windowOwner));
        }

        /// <summary>
        /// Opens Template file manager, manages canvas editors templates
        /// </summary>
        /// <param name="windowOwner">Window owner</param>
        /// <param name="filter">List of filter groups with named</param>
        /// <param name="fileName">editor file name</param>
        public void InstallFileEditor(Window windowOwner, IList<Tuple<string, ITemplateRequest>> filter, string fileName)
        {
            InstallFileEditorUICommand installFileEditorUICommand = new InstallFileEditorUICommand();
            installFileEditorUICommand.Execute(new InstallFileEditorUICommandArg(fileName, filter, windowOwner));
        }
    }
}
