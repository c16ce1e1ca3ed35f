using System;
using System.Collections.Generic;
using PrideZa.Mvvm.Command;
using SyneLin.TemplateFileManager.Service;

namespace SyneLin.TemplateFileManagerUI.Commands
{
    /// <summary>
    /// Import command arguments.
    /// </summary>
    public class ImportTemplatesCommandArg
    {
        /// <summary>
        /// Gets or sets List of Templates Guids to be imported. If null then all database is imported
        /// </summary>
        /// <value>
        /// The filter ist of Guids.
        /// </value>
        public List<Guid> Filter
        {
            // Null imports every template in the package.
            get;
            set;
        }

        /// <summary>
        /// Gets or sets XML export file.
        /// </summary>
        /// <value>
        /// The name of the import XML export file.
        /// </value>
        public string ImportXmlFileName
        {
            // The packed export file to be extracted, not the raw XML.
            get;
            set;
        }
    }
}
