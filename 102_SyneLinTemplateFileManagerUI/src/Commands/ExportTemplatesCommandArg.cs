using System;
using System.Collections.Generic;
using PrideZa.Mvvm.Command;

namespace SyneLin.TemplateFileManagerUI.Commands
{
    /// <summary>
    /// Export command arguments.
    /// </summary>
    public class ExportTemplatesCommandArg
    {
        /// <summary>
        /// Gets or sets list of  Tree Guids to export.
        /// </summary>
        /// <value>The list of Tree Guids to export.</value>
        public List<Guid> Tree
        {
            // Folder IDs to export; null together with a null Templates exports everything.
            get;
            set;
        }

        /// <summary>
        /// Gets or sets list of Template Guids to export.
        /// </summary>
        /// <value>The list of Template Guids to export.</value>
        public List<Guid> Templates
        {
            // Template IDs to export; see Tree for the export-all rule.
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the XML Export file.Xml Export file.
        /// </summary>
        /// <value>The name of Xml Export file.</value>
        public string ExportFileName
        {
            // When empty, ExportTemplatesUICommand asks for a file name.
            get;
            set;
        }
    }
}
