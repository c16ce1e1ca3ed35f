/*
 * Loads the manufacturing template text of a design item from a folder of per-item JSON files
 * named by GUID. Each GetTemplate call builds the file path, deserializes the whole file as a
 * ConDesignItem and returns the template from its manufacture data; nothing is cached between
 * calls.
 */
using PrideZa.ConDesignProposer.Common;
using PrideZa.Diagnostics;
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;
using System;
using System.IO;

namespace PrideZa.SolutionRepository
{
    /// <summary>
    /// Storage for manufacturing templates of design items
    /// </summary>
    internal interface ITemplateStorage
    {
        /// <summary>
        /// Gets template with given id
        /// </summary>
        /// <param name="temlateID">Id of the template</param>
        /// <returns>Template data as string</returns>
        string GetTemplate(Guid temlateID);
    }

    /// <inheritdoc/>
    internal class TemplateStorage : ITemplateStorage
    {

        /// <summary>
        /// The folder path with templates
        /// </summary>
        private string myDataFolder;

        /// <summary>
        /// Logger
        /// </summary>
        private readonly IIdeaLogger ideaLogger = IdeaDiagnostics.GetLogger ( "con.browser.templatestorage" );

        /// <summary>
        /// The folder is not checked here; if it is missing, every lookup simply returns null.
        /// </summary>
        public TemplateStorage(string dataFolderPath)
        {
            myDataFolder = dataFolderPath;
            ideaLogger.LogDebug("Initialized template storage at {Path}", dataFolderPath);
        }

        /// <inheritdoc/>
        public string GetTemplate(Guid templateID)
        {
            // Guid.ToString() gives the hyphenated lowercase form, so file names must match it
            // exactly.
            var templatePath = Path.Combine(myDataFolder, templateID.ToString() + ".json");

            if(File.Exists(templatePath))
            {
                var jsonSettings = new JsonSerializerSettings()
                {
                    ContractResolver = new CamelCasePropertyNamesContractResolver()
                };

                // Property names are read as camel case; malformed JSON throws out of this method.
                var template = JsonConvert.DeserializeObject<ConDesignItem>(File.ReadAllText(templatePath), jsonSettings);

                // If any level of the chain is absent, the result is null instead of an exception.
                var res = template?.DesignData?.Manufacture?.GetTemplate();

                if (!String.IsNullOrEmpty(res)) { 
                    ideaLogger.LogDebug("Loaded template data for item {ConBrowser_DesignItemId} from {Path}", templateID, templatePath);
                } else {
                    ideaLogger.LogTrace("The file {Path} does not contain the template data for item {ConBrowser_DesignItemId}", templatePath, templateID);
                }

                // A null or empty result is returned as it is.
                return res;
            } else
            {
                return null;
            }
        }
    }
}
