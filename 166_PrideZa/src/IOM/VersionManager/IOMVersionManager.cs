/*
 * Converts an open model between versions. Each public method parses XML text or a stream into an
 * IRModel.SModel, passes it to the upgrade or downgrade service, and exports the result back to an
 * XML string. The constructor wires every service to one PluginLogger that wraps the static
 * logger. Models whose root is missing or has no properties skip the version step but are still
 * exported. Both paths log a version event carrying the model's Version string.
 */
using System;

using System.IO;
using PrideZa.Diagnostics;
using PrideZa.Diagnostics.PluginAdapter;
using PrideZa.IOM.VersioningService.Configuration;
using PrideZa.IOM.VersioningService.Downgrade;
using PrideZa.IOM.VersioningService.Upgrade;
using PrideZa.IntermediateModel;
using PrideZa.Helpers;
using System.Linq;

namespace PrideZa.IOM.VersionManager
{
    public class IOMVersionManager : IIOMVersionManager
    {        private static readonly IIdeaLogger _ideaLogger = IdeaDiagnostics.GetLogger("iom.versionmanager");
        private readonly IXmlParsingIRService _xmlParsingIRService;

        private readonly IIRExportToXMLService _iRExportToXMLService;
      
        private readonly IUpgradeService _upgradeService;
        private readonly IDowngradeService _downgradeService;

        public IOMVersionManager()
        {
            var pluginLogger = new PluginLogger(_ideaLogger);
            _xmlParsingIRService = new XmlParsingService(pluginLogger); ;
            _iRExportToXMLService = new IRExportToXMLService(pluginLogger);

            // Upgrade and downgrade each get their own ConfigurationStepService instance, and both
            // report through the shared plugin logger.
            _upgradeService = new UpgradeService(pluginLogger, new ConfigurationStepService(pluginLogger)); ;
            _downgradeService = new DowngradeService(pluginLogger, new ConfigurationStepService(pluginLogger)); 
        }

        public string UpgradeModel(string openModelXml)
        {
            _ideaLogger.LogInformation("Upgrade open model ParseXml");
            var iomModel = _xmlParsingIRService.ParseXml(openModelXml);

            return UpgradeIOMModel(iomModel);
        }

        public string DowngradeModel(string openModelXml, Version version)
        {
            _ideaLogger.LogInformation("Downgrade open model ParseXml");
            var iomModel = _xmlParsingIRService.ParseXml(openModelXml);

            return DowngradeIOMModel(iomModel, version);
        }

        public string DowngradeModel(Stream openModel, Version version)
        {
            _ideaLogger.LogDebug(" DowngradeIOMXmlModel");
            _ideaLogger.LogInformation(" Downgrade open model ParseXml");
            var iomModel = _xmlParsingIRService.ParseXml(openModel);

            return DowngradeIOMModel(iomModel, version);
        }

        public string UpgradeModel(Stream openModel)
        {
            _ideaLogger.LogDebug("UpgradeIOMXmlModel");
            _ideaLogger.LogInformation("Upgrade open model ParseXml");
            var iomModel = _xmlParsingIRService.ParseXml(openModel);

            return UpgradeIOMModel(iomModel);
        }

        private string UpgradeIOMModel(IRModel.SModel model)
        {
            _ideaLogger.LogDebug("UpgradeIOMModel");
            // Upgrade runs only when the root is an SObject with at least one property; a null
            // root or another root type goes to the else branch.
            if (model.RootItem is IRModel.SObject sobj && sobj.Properties.Any())
            {
                // If every property is an SAttribute, the root has no child elements, so the
                // upgrade is skipped.
                if (sobj.Properties.Any(d => d.Value is not IRModel.SAttribute))
                {
                    _ideaLogger.LogInformation("Upgrade open model LoadModel");
                    // Upgrade takes no model argument, so the model has to be loaded into the
                    // service before Upgrade is called.
                    _upgradeService.LoadModel(model);
                    _ideaLogger.LogInformation("Upgrade model upgrade");
                    _upgradeService.Upgrade();
                    // The constructor always assigns an UpgradeService to this field, so the cast
                    // gives a non-null reference.
                    var version = (_upgradeService as UpgradeService).GetCurrentVersion();
                    _ideaLogger.LogInformation($"Upgraded model to version {version}");
                    IIdeaLoggerCheckbotEventExtensions.LogIOMUpgradeEventInformation(_ideaLogger, model.Version);
                }
                else
                {
                    _ideaLogger.LogInformation($"Upgrade model was skipped, no child elements found, just root item");
                }
            }
            else
            {
                _ideaLogger.LogInformation($"Upgrade model was skipped, no root item found");
            }

            // Reached on every path, so a skipped model is still returned as exported XML.
            _ideaLogger.LogInformation("Upgrade model ExportToXml");
            return _iRExportToXMLService.ExportToXml(model);
        }
        
        private string DowngradeIOMModel(IRModel.SModel model, Version version)
        {
            _ideaLogger.LogDebug("DowngradeIOMModel");
            // Unlike upgrade, there is no SAttribute-only check here, so any property on an
            // SObject root triggers the downgrade.
            if (model.RootItem is IRModel.SObject sobj && sobj.Properties.Any())
            {
                _ideaLogger.LogInformation("Downgrade open model LoadModel");
                _downgradeService.LoadModel(model);
                _ideaLogger.LogInformation("Downgrade model upgrade");
                _downgradeService.Downgrade(version);
            }
            _ideaLogger.LogInformation("Downgrade model ExportToXml");
            _ideaLogger.LogInformation($"Downgrade model to version {version}");
            // Runs even when the downgrade step was skipped, and passes the model's Version
            // string.
            IIdeaLoggerCheckbotEventExtensions.LogIOMDowngradeEventInformation(_ideaLogger, model.Version);
            return _iRExportToXMLService.ExportToXml(model);
        }
    }
}
