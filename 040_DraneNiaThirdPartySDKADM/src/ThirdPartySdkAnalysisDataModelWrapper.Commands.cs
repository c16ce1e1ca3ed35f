using DraneNia.ThirdParty.SDK.ADM.Models;
using DraneNia.ThirdParty.SDK.Commands;
using DraneNia.ThirdParty.SDK.Commands.Enums;
using DraneNia.ThirdParty.SDK.Commands.Infrastructure;
using DraneNia.ThirdParty.SDK.Commands.Providers;
using System;
using System.IO;
using System.Linq;

namespace DraneNia.ThirdParty.SDK.ADM
{
    /// <summary>
    /// Class that wraps the functionality of SDK.ADM
    /// </summary>
    public sealed partial class ThirdPartySdkAnalysisDataModelWrapper : IThirdPartySdkAnalysisDataModelWrapper
    {
        #region Command methods (public - ADM access)

        /// <summary>
        /// Sends a command to shut down Tortetra Engineer.
        /// </summary>
        /// <param name="saveBehavior">Defines save behavior</param>
        /// <param name="saveCurrentProjectAs">Location of the project when <paramref name="saveBehavior"/> has <c>SaveCurrentProjectAs</c> flag set.</param>
        /// <returns><c>true</c> when successful</returns>
        public bool ShutdownTortetraEngineer(ThirdPartySdkSaveProjectEnum saveBehavior, string saveCurrentProjectAs)
        {
            // This throws ArgumentException before any command is built when SaveCurrentProjectAs
            // is set without a path.
            CheckSaveArguments(saveBehavior, saveCurrentProjectAs);

            var cmd = new ShutdownCommand(ApplicationIdentifier);
            SetSaveProjectParameters(cmd, saveBehavior, saveCurrentProjectAs);

            return modelService.SendCommandToTortetraEngineer(cmd);
        }

        /// <summary>
        /// Sends a command to close the current project in Tortetra Engineer.
        /// </summary>
        /// <param name="saveBehavior">Defines save behavior</param>
        /// <param name="saveCurrentProjectAs">Location of the project when <paramref name="saveBehavior"/> has <c>SaveCurrentProjectAs</c> flag set.</param>
        /// <returns><c>true</c> when successful</returns>
        public bool CloseProjectInTortetraEngineer(ThirdPartySdkSaveProjectEnum saveBehavior, string saveCurrentProjectAs)
        {
            CheckSaveArguments(saveBehavior, saveCurrentProjectAs);

            var cmd = new CloseProjectCommand(ApplicationIdentifier);
            SetSaveProjectParameters(cmd, saveBehavior, saveCurrentProjectAs);

            return modelService.SendCommandToTortetraEngineer(cmd);
        }

        /// <summary>
        /// Sends a command to open a project in Tortetra Engineer.
        /// </summary>
        /// <param name="absolutePathOfProjectToOpen">Path to the project to open. Can contain "%USERPROFILE% or %CommonProgramfiles(x86)% as well as an absolute path to the desired location</param>
        /// <returns><c>true</c> when successful</returns>
        public bool OpenProjectInTortetraEngineer(ThirdPartySdkSaveProjectEnum saveBehavior, string saveCurrentProjectAs, string absolutePathOfProjectToOpen)
        {
            CheckSaveArguments(saveBehavior, saveCurrentProjectAs);

            var cmd = new OpenProjectCommand(ApplicationIdentifier, absolutePathOfProjectToOpen);
            SetSaveProjectParameters(cmd, saveBehavior, saveCurrentProjectAs);

            // The path is checked only after the command is built, but before anything is sent. A
            // missing file throws and sends nothing.
            if (!bootstrapper.FileService.Exists(absolutePathOfProjectToOpen))
            {
                throw new FileNotFoundException("Unable to locate the project to open: '" + absolutePathOfProjectToOpen + "'");
            }
            return modelService.SendCommandToTortetraEngineer(cmd);
        }

        /// <summary>
        /// Sends a command to save current project in Tortetra Engineer.
        /// </summary>
        /// <param name="saveBehavior">Defines save behavior</param>
        /// <param name="saveCurrentProjectAs">When <paramref name="saveBehavior"/> has <c>SaveCurrentProjectAs</c> flag set, then
        /// this argument declares the location of the project at hand. Can contain "%USERPROFILE% or %CommonProgramfiles(x86)% as well as an
        /// absolute path to the desired location.</param>
        /// <returns>
        /// <c>true</c> if the project has been saved successfully in case <paramref name="saveBehavior"/> was set on <c>ThirdPartySdkSaveProjectEnum.SaveCurrentProject</c> or
        /// <c>ThirdPartySdkSaveProjectEnum.SaveCurrentProjectAs</c> for which <paramref name="saveCurrentProjectAs"/> has been set (cannot be <c>NULL</c> empty or white space)
        /// - name, extension and location of the project are defined in <paramref name="saveCurrentProjectAs"/>;
        /// <c>false</c> if <paramref name="saveBehavior"/> was set to <paramref name="ThirdPartySdkSaveProjectEnum.SaveCurrentProjectAs"/> whilst <paramref name="saveCurrentProjectAs"/>
        /// could not be parsed because it was either <c>NULL</c>, empty or white space. In the latter case no command is sent to Tortetra Engineer to save the project.
        /// Note that, when the saving operation failes in Tortetra Engineer, <c>false</c> will be returned as explained for the first case.
        /// </returns>
        public bool SaveProjectInTortetraEngineer(ThirdPartySdkSaveProjectEnum saveBehavior, string saveCurrentProjectAs)
        {
            CheckSaveArguments(saveBehavior, saveCurrentProjectAs);

            var cmd = new SaveProjectCommand(ApplicationIdentifier);
            SetSaveProjectParameters(cmd, saveBehavior, saveCurrentProjectAs);

            // This is the only command that can return false without sending anything: when
            // neither save flag is in effect, there is nothing to save.
            return cmd.SaveProject || !string.IsNullOrWhiteSpace(cmd.SaveProjectAs) ? modelService.SendCommandToTortetraEngineer(cmd) : false;
        }

        private void CheckSaveArguments(ThirdPartySdkSaveProjectEnum saveBehavior, string saveCurrentProjectAs)
        {
            // HasFlag tests bits, so a combined value that includes SaveCurrentProjectAs also
            // needs a path.
            if (saveBehavior.HasFlag(ThirdPartySdkSaveProjectEnum.SaveCurrentProjectAs) && string.IsNullOrWhiteSpace(saveCurrentProjectAs))
            {
                throw new ArgumentException("When saveBehavior has SaveCurrentProjectAs set, then saveCurrentProjectAs can not be NULL, empty or only whitespace");
            }
        }

        private void SetSaveProjectParameters(ApplicationControlCommand cmd, ThirdPartySdkSaveProjectEnum saveBehavior, string saveCurrentProjectAs)
        {
            cmd.SaveProject = saveBehavior.HasFlag(ThirdPartySdkSaveProjectEnum.SaveCurrentProject);
            // SaveProjectAs stays null unless its flag is set and the path is not blank, so an
            // unused path never reaches Tortetra Engineer.
            cmd.SaveProjectAs = saveBehavior.HasFlag(ThirdPartySdkSaveProjectEnum.SaveCurrentProjectAs) && !string.IsNullOrWhiteSpace(saveCurrentProjectAs) ? saveCurrentProjectAs : null;
        }

        /// <summary>
        /// Sends a command to configure the calculations of Tortetra Engineer.
        /// </summary>
        /// <param name="settingsProvider">An instance of <see cref="CalculationSettingsProvider"/>, which was configured by consumer.</param>
        /// <returns>Returns <c>true</c> when command has been successful</returns>
        public bool ConfigureCalculationsInTortetraEngineer(CalculationSettingsProvider settingsProvider)
        {
            // The provider is changed in place, so a provider reused by another wrapper takes this
            // wrapper's identifier.
            settingsProvider.WithApplicationIdentifier(ApplicationIdentifier);
            ConfigureCalculationCommand command = settingsProvider.CreateCommand();
            return modelService.SendCommandToTortetraEngineer(command);
        }

        /// <inheritdoc />
        public bool StartCalculationInTortetraEngineer(CalculationType calculationType, string[] loadCases, string[] nonlinearLoadCombinations)
        {
            // Calculations get a fixed default of 3600000 ms, which is one hour, and do not use
            // the configured communications timeout.
            return StartCalculationInTortetraEngineer(calculationType, loadCases, nonlinearLoadCombinations, timeoutInMilliseconds: 3600000);
        }

        /// <inheritdoc />
        public bool StartCalculationInTortetraEngineer(CalculationType calculationType, string[] loadCases, string[] nonlinearLoadCombinations, int timeoutInMilliseconds)
        {
            var cmd = new CalculateCommand(ApplicationIdentifier, calculationType, loadCases, nonlinearLoadCombinations);
            return modelService.SendCommandToTortetraEngineer(cmd, timeoutInMilliseconds);
        }

        /// <summary>
        /// Sends a command that generates an engineering report in Tortetra Engineer.
        /// </summary>
        /// <param name="reportName">The name of the report as it appears in template editor of Tortetra Engineer.</param>
        /// <returns><c>true</c> when successful</returns>
        public bool GenerateEngineeringReportInTortetraEngineer(string reportName)
        {
            // The configured CommunicationsTimeoutInMilliseconds is used, which defaults to 900000
            // ms.
            return GenerateEngineeringReportInTortetraEngineer(reportName, configuration.CommunicationsTimeoutInMilliseconds);
        }

        public bool GenerateEngineeringReportInTortetraEngineer(string reportName, int timeoutInMilliseconds)
        {
            var cmd = new GenerateEngineeringReportCommand(ApplicationIdentifier, reportName);
            return modelService.SendCommandToTortetraEngineer(cmd, timeoutInMilliseconds);
        }

        /// <summary>
        /// Sends a command that exports an engineering report from Tortetra Engineer to a specified format.
        /// The report is generated if not already present (see <see cref="GenerateEngineeringReportInTortetraEngineer(string)"/>).
        /// </summary>
        /// <param name="reportName">The name of the report as it appears in template editor of Tortetra Engineer.</param>
        /// <param name="fileFormat">The format the file will be exported to.</param>
        /// <param name="exportAs">Path of the exported file. Can contain "%USERPROFILE% or %CommonProgramfiles(x86)% as well as an
        /// absolute path to the desired location</param>
        /// <returns><c>true</c> when successful</returns>
        public bool ExportEngineeringReportFromTortetraEngineer(string reportName, EngineeringReportExportFormat fileFormat, string exportAs)
        {
            return ExportEngineeringReportFromTortetraEngineer(reportName, fileFormat, exportAs, configuration.CommunicationsTimeoutInMilliseconds);
        }

        /// <inheritdoc />
        public bool ExportEngineeringReportFromTortetraEngineer(string reportName, EngineeringReportExportFormat fileFormat, string exportAs, int timeoutInMilliseconds)
        {
            var cmd = new ExportEngineeringReportCommand(ApplicationIdentifier, reportName, fileFormat, exportAs);
            return modelService.SendCommandToTortetraEngineer(cmd, timeoutInMilliseconds);
        }

        #endregion Command methods (public - ADM access)
    }
}
