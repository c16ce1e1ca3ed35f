using ModelExchanger.AnalysisDataModel.Models;
using DraneNia.ThirdParty.SDK.ADM.Events;
using DraneNia.ThirdParty.SDK.ADM.Implementation;
using DraneNia.ThirdParty.SDK.ADM.Integration;
using DraneNia.ThirdParty.SDK.ADM.Interfaces;
using DraneNia.ThirdParty.SDK.ADM.Models;
using DraneNia.ThirdParty.SDK.Commands;
using DraneNia.ThirdParty.SDK.Models.Configuration;
using DraneNia.ThirdParty.SDK.Commands.Enums;
using DraneNia.ThirdParty.SDK.Commands.Providers;
using System;
using System.IO;
using System.Linq;
using DraneNia.ThirdParty.SDK.Commands.Infrastructure;

namespace DraneNia.ThirdParty.SDK.ADM
{
    using AnalysisModel = global::ModelExchanger.AnalysisDataModel.Models.AnalysisModel;

    /// <summary>
    /// Class that wraps the functionality of SDK.ADM
    /// </summary>
    public sealed partial class ThirdPartySdkAnalysisDataModelWrapper : IThirdPartySdkAnalysisDataModelWrapper
    {
        #region Constructor methods (internal)

        /// <summary>
        /// Constructor class of the wrapper. Can not call directly by the public API; only indirectly
        /// </summary>
        /// <param name="configuration">Configuration to use, in combination with the ThirdPartyConfigurationFile set</param>
        /// <param name="mockedBootstrapper">Optional mocker, used for wrapper unit tests.</param>
        internal ThirdPartySdkAnalysisDataModelWrapper(ThirdPartySdkAdmConfiguration configuration, RegisterCommand registration, string senTempFolder, IThirdPartySdkAdmBootstrapper mockedBootstrapper)
        {
            // A null configuration is rejected before anything else is built, so no bootstrapper
            // or service is created for a wrapper that cannot be used.
            this.configuration = configuration ?? throw new ArgumentNullException(nameof(configuration), "A ThirdPartySdkAdmConfiguration instance is required.");
            // Tests pass their own bootstrapper; otherwise a real one is built here, and the
            // wrapper disposes either one in Dispose.
            bootstrapper = mockedBootstrapper ?? new ThirdPartySdkAdmBootstrapper();
            // A null registration means the process was started by Tortetra Engineer and reads the
            // configuration file path; otherwise the application registers itself, using the temp
            // folder.
            modelService = registration is null ? bootstrapper.GetService(configuration) : bootstrapper.RegisterApplication(registration, senTempFolder, configuration);
        }

        #endregion Constructor methods (internal)

        #region IDisposable methods

        public void Dispose()
        {
            // The guard keeps DisableLogging from detaching a null handler when logging was never
            // enabled.
            if (loggingCallback != null)
            {
                DisableLogging();
            }

            // The model service is disposed before the bootstrapper that created it.
            modelService?.Dispose();
            bootstrapper?.Dispose();
        }

        #endregion IDisposable methods

        #region Public properties

        /// <summary>
        /// Gets a value representing the identifier of this application, from Tortetra Engineer's perspective.
        /// </summary>
        public Guid ApplicationIdentifier => configuration.ApplicationIdentifier;


        #endregion Public properties

        #region Static methods (public)

        /// <summary>
        /// Method to call when a third party is launched by Tortetra Engineer. The path to the configuration file
        /// is taken from the first command line argument of the process.
        /// </summary>
        /// <param name="applicationIdentifier">Identifier of this application, from Tortetra Engineer's perspective.</param>
        /// <returns>A new <see cref="ThirdPartySdkAnalysisDataModelWrapper"/> instance wrapping the SDK.ADM API.</returns>
        public static IThirdPartySdkAnalysisDataModelWrapper LaunchedByTortetraEngineer(Guid applicationIdentifier)
        {
            // Index 1 is the first real argument, because index 0 holds the program path. Starting
            // without arguments throws IndexOutOfRangeException.
            return LaunchedByTortetraEngineer(new ThirdPartySdkAdmConfiguration(applicationIdentifier, Environment.GetCommandLineArgs()[1]));
        }

        /// <summary>
        /// Method to call when a third party is launched by Tortetra Engineer.
        /// </summary>
        /// <param name="applicationIdentifier">Identifier of this application, from Tortetra Engineer's perspective.</param>
        /// <param name="pathToConfigurationFileFromTortetraEngineer">Path to the configuration file provided by Tortetra Engineer.</param>
        /// <returns>A new <see cref="ThirdPartySdkAnalysisDataModelWrapper"/> instance wrapping the SDK.ADM API.</returns>
        public static IThirdPartySdkAnalysisDataModelWrapper LaunchedByTortetraEngineer(Guid applicationIdentifier, string pathToConfigurationFileFromTortetraEngineer)
        {
            return LaunchedByTortetraEngineer(new ThirdPartySdkAdmConfiguration(applicationIdentifier, pathToConfigurationFileFromTortetraEngineer));
        }

        /// <summary>
        /// Method to call when a third party is launched by Tortetra Engineer.
        /// </summary>
        /// <param name="configuration">Configuration to use, in combination with the ThirdPartyConfigurationFile set</param>
        /// <returns>A new <see cref="ThirdPartySdkAnalysisDataModelWrapper"/> instance wrapping the SDK.ADM API.</returns>
        public static IThirdPartySdkAnalysisDataModelWrapper LaunchedByTortetraEngineer(ThirdPartySdkAdmConfiguration configuration)
        {
            return LaunchedByTortetraEngineer(configuration, mockedBootstrapper: null);
        }

        /// <summary>
        /// Method to call when a third party application is 'manually' launched (not by a user) and shall communicate with Tortetra Engineer.
        /// </summary>
        /// <param name="registration">Details of the application to register with Tortetra Engineer.</param>
        /// <param name="tortetraEngineerTempFolder">Path to the temp folder of Tortetra Engineer.</param>
        /// <param name="configuration">Configuration to use, in combination with the ThirdPartyConfigurationFile set</param>
        /// <returns>A new <see cref="ThirdPartySdkAnalysisDataModelWrapper"/> instance wrapping the SDK.ADM API.</returns>
        public static IThirdPartySdkAnalysisDataModelWrapper LaunchedManually(RegisterCommand registration, string tortetraEngineerTempFolder, ThirdPartySdkAdmConfiguration configuration)
        {
            return LaunchedManually(registration, tortetraEngineerTempFolder, configuration, mockedBootstrapper: null);
        }

        #endregion Static methods (public)

        #region Static methods (internal)

        /// <summary>
        /// Method to call when a third party is launched by Tortetra Engineer. 
        /// Constructs a new wrapper (<see cref="ThirdPartySdkAnalysisDataModelWrapper"/>) based on registration details provided by Tortetra Engineer.
        /// </summary>
        /// <param name="configuration">
        /// Configuration to use, in combination with the ThirdPartyConfigurationFile set
        /// </param>
        /// <param name="mockedBootstrapper">Optional mocker, used for wrapper unit tests.</param>
        /// <returns>
        /// A new <see cref="ThirdPartySdkAnalysisDataModelWrapper"/> instance wrapping the SDK.ADM API.
        /// </returns>
        internal static IThirdPartySdkAnalysisDataModelWrapper LaunchedByTortetraEngineer(ThirdPartySdkAdmConfiguration configuration, IThirdPartySdkAdmBootstrapper mockedBootstrapper)
        {
            // Both registration values are passed as null, so the constructor takes the GetService
            // path.
            return new ThirdPartySdkAnalysisDataModelWrapper(configuration, registration: null, senTempFolder: null, mockedBootstrapper);
        }

        /// <summary>
        /// Method to call when a third party application is 'manually' launched (not by a user) and shall communicate with Tortetra Engineer.
        /// </summary>
        /// <param name="registration">Details of the application to register with Tortetra Engineer. To create a <c>RegisterCommand</c> with sensible default values,
        /// you can use <see cref="DraneNia.ThirdParty.SDK.Commands.Providers.RegisterApplicationProvider"/>.</param>
        /// <param name="tortetraEngineerTempFolder">Path to the temp folder of Tortetra Engineer. Can contain "%USERPROFILE% or %CommonProgramfiles(x86)% as well as an
        /// absolute path to the desired location</param>
        /// <param name="configuration">Configuration to use, in combination with the ThirdPartyConfigurationFile set</param>
        /// <param name="mockedBootstrapper">Optional mocker, used for wrapper unit tests.</param>
        /// <returns>A new <see cref="ThirdPartySdkAnalysisDataModelWrapper"/> instance wrapping the SDK.ADM API.</returns>
        internal static IThirdPartySdkAnalysisDataModelWrapper LaunchedManually(RegisterCommand registration, string tortetraEngineerTempFolder, ThirdPartySdkAdmConfiguration configuration, IThirdPartySdkAdmBootstrapper mockedBootstrapper)
        {
            // These checks run here because the constructor would read a null registration as the
            // launched-by-Tortetra-Engineer case.
            if (registration is null)
            {
                throw new ArgumentNullException(nameof(registration), "Registration details are required.");
            }
            if (string.IsNullOrWhiteSpace(tortetraEngineerTempFolder))
            {
                throw new ArgumentException(@"You must provide the path to the temp folder of Tortetra Engineer. (View > Global UI settings > Templates & directories)", nameof(tortetraEngineerTempFolder));
            }
            return new ThirdPartySdkAnalysisDataModelWrapper(configuration, registration, tortetraEngineerTempFolder, mockedBootstrapper);
        }

        #endregion Static methods (internal)

        #region Model methods (public - ADM access)

        /// <summary>
        /// Retrieves the analysis model from Tortetra Engineer.
        /// </summary>
        public AnalysisModel GetAnalysisModelFromTortetraEngineer()
        {
            return modelService.GetAnalysisModelFromTortetraEngineer();
        }

        /// <summary>
        /// Retrieves the objects selected in Tortetra Engineer.
        /// </summary>
        public AnalysisModel GetSelectedObjectsFromTortetraEngineer()
        {
            return modelService.GetSelectedObjectsFromTortetraEngineer();
        }

        /// <summary>
        /// Sends an analysis model to Tortetra Engineer.
        /// </summary>
        /// <returns><c>true</c> when successful</returns>
        public bool SendAnalysisModelToTortetraEngineer(AnalysisModel model)
        {
            return modelService.SendAnalysisModelToTortetraEngineer(model);
        }

        /// <summary>
        /// Sends a partial analysis model to Tortetra Engineer.
        /// </summary>
        /// <returns><c>true</c> when successful</returns>
        public bool SendPartialAnalysisModelToTortetraEngineer(AnalysisModel analysisModel)
        {
            return modelService.SendPartialAnalysisModelToTortetraEngineer(analysisModel);
        }

        #endregion Model methods (public - ADM access)

        #region Logging methods (public)

        /// <summary>
        /// Subscribes the given callback to the log events of the model service.
        /// </summary>
        public void EnableLogging(OnLogEventHandler callback)
        {
            // Only one callback is kept. Calling this again without DisableLogging leaves the
            // earlier handler attached, and DisableLogging can no longer remove it.
            loggingCallback = callback;
            modelService.OnLogEvent += loggingCallback;
        }

        /// <summary>
        /// Unsubscribes the current logging callback from the log events of the model service.
        /// </summary>
        public void DisableLogging()
        {
            // Removing a handler that is not attached, or a null one, does nothing for a C# event.
            modelService.OnLogEvent -= loggingCallback;
            loggingCallback = null;
        }

        #endregion Logging methods (public)

        #region Private fields

        private ThirdPartySdkAdmConfiguration configuration;
        private IThirdPartySdkAdmBootstrapper bootstrapper;
        private IThirdPartySdkAnalysisModelService modelService;
        private OnLogEventHandler loggingCallback;

        #endregion Private fields
    }
}
