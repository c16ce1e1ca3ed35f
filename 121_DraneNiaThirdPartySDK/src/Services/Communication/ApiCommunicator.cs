/*
 * Exchanges IApiMessage objects through two folders. Initialize stores the settings, creates the
 * read, write and temp folders if they are missing, then has the folder monitor watch ReadFolder
 * for files prefixed "message_" and passes each detected message to MessageReceived. Send writes a
 * message through the file writer into WriteFolder, or into a folder the caller names, as an
 * indented ".json" file with the same prefix and with type names included. Derived classes choose
 * which configured folder is read and which is written, so two instances with swapped mappings can
 * talk over one settings object. Initialize must run before Send, and only once.
 */
using DraneNia.ThirdParty.SDK.Commands;
using DraneNia.ThirdParty.SDK.Delegates;
using DraneNia.ThirdParty.SDK.Models.Communication;
using DraneNia.ThirdParty.SDK.Models.Configuration;
using DraneNia.ThirdParty.SDK.Models.Utils;
using DraneNia.ThirdParty.SDK.Services.Infrastructure;
using DraneNia.ThirdParty.SDK.Services.Utils;
using System;
using System.IO;

namespace DraneNia.ThirdParty.SDK.Services.Communication
{
    internal abstract class ApiCommunicator : IApiCommunicator
    {
        /// <summary>
        /// Null until Initialize; IsInitialized tests it and the derived folder getters read from
        /// it.
        /// </summary>
        protected ApiCommunicatorSettings configuration;
        private readonly IApiFileWriter writer;
        private readonly IFolderMonitor folderMonitor;

        private readonly IApiLogger logger;

        internal ApiCommunicator(IFolderMonitor folderMonitor, IApiFileWriter writer, IApiLogger logger)
        {
            this.folderMonitor = folderMonitor;
            this.writer = writer;
            this.logger = logger;
        }

        /// <summary>
        /// Supplied by derived classes from configuration, deciding which configured folder this
        /// side reads and which it writes.
        /// </summary>
        protected abstract string ReadFolder { get; }
        protected abstract string WriteFolder { get; }


        /// <inheritdoc cref="IApiCommunicator"/>
        /// <inheritdoc/>
        public event ApiCommunicatorMessageReceivedHandler MessageReceived;

        /// <inheritdoc cref="IDisposable"/>
        /// <inheritdoc/>
        public void Dispose()
        {
            Dispose(true);
        }
        /// <summary>
        /// Disposing the ApiCommunicator.
        /// </summary>
        /// <param name="isDisposing">The disposing.</param>
        public virtual void Dispose(bool isDisposing)
        {
            if (isDisposing)
            {
                logger.Debug($"Disposing", nameof(Dispose), GetType().Name);
                folderMonitor.Dispose();
            }
        }

        /// <inheritdoc cref="IApiCommunicator"/>
        /// <inheritdoc/>
        public void Initialize(ApiCommunicatorSettings configuration)
        {
            logger.Debug($"Initialize {GetType().Name}", nameof(Initialize), GetType().Name);

            // A non-null configuration means an earlier call got past the null check, so a second
            // call throws instead of reconfiguring.
            if (IsInitialized())
            {
                throw new InvalidOperationException($"{nameof(ApiCommunicator)} has already been initialized.");
            }

            // Stored before CreateDirectories runs, so if folder creation throws the instance
            // already counts as initialized.
            this.configuration = configuration ?? throw new ArgumentNullException(nameof(configuration));
            // Folders must exist before monitoring starts, because FolderMonitorSettings throws
            // ArgumentException for a read folder that does not exist.
            CreateDirectories(configuration);
            logger.Debug($"Start monitoring folder '{ReadFolder}' for new messages...", nameof(Initialize), GetType().Name);
            // The "message_" prefix matches what Send writes, so a peer whose write folder is this
            // ReadFolder is picked up; OnMessageDetected is the callback.
            folderMonitor.MonitorFolder<IApiMessage>(new FolderMonitorSettings(folderFullPath: ReadFolder, filePrefix: "message_"), OnMessageDetected);
        }




        /// <summary>
        /// Creates each of the three folders only when it is missing and logs each creation;
        /// existing folders are left untouched.
        /// </summary>
        private void CreateDirectories(ApiCommunicatorSettings configuration)
        {
            logger.Debug($"Creating directories if required...", nameof(CreateDirectories), GetType().Name);
            if (!Directory.Exists(configuration.ReadFolder))
            {
                logger.Debug($"Creating read folder: {configuration.ReadFolder}", nameof(CreateDirectories), GetType().Name);
                Directory.CreateDirectory(configuration.ReadFolder);
            }
            if (!Directory.Exists(configuration.WriteFolder))
            {
                logger.Debug($"Creating write folder: {configuration.WriteFolder}", nameof(CreateDirectories), GetType().Name);
                Directory.CreateDirectory(configuration.WriteFolder);
            }
            if (!Directory.Exists(configuration.TempFolder))
            {
                logger.Debug($"Creating temp folder: {configuration.TempFolder}", nameof(CreateDirectories), GetType().Name);
                Directory.CreateDirectory(configuration.TempFolder);
            }
        }

        private bool IsInitialized()
        {
            return configuration != null;
        }

        /// <summary>
        /// Raises MessageReceived with this communicator as sender; with no subscribers the message
        /// is only logged.
        /// </summary>
        private void OnMessageDetected(IApiMessage message)
        {
            logger.Debug($"New message detected: {message}", nameof(OnMessageDetected), GetType().Name);
            this.MessageReceived?.Invoke(this, message);
        }


        /// <inheritdoc cref="IApiCommunicator"/>
        /// <inheritdoc/>
        public void Send<T>(T command) where T : class, IApiMessage
        {
            // Checked here so that an uninitialized call throws InvalidOperationException before
            // WriteFolder is read, since derived getters throw NotSupportedException on a null
            // configuration.
            if (!IsInitialized())
            {
                throw new InvalidOperationException($"{nameof(ApiCommunicator)} is not initialized !");
            }

            Send<T>(command, WriteFolder);
        }

        /// <inheritdoc cref="IApiCommunicator"/>
        /// <inheritdoc/>
        public virtual void Send<T>(T command, string writeFolder) where T : class, IApiMessage
        {
            // The message is logged before the initialization check, so even a call that then
            // throws leaves a debug entry.
            logger.Debug($"Sending message: {command}", nameof(Send), GetType().Name);

            if (!IsInitialized())
            {
                throw new InvalidOperationException($"{nameof(ApiCommunicator)} is not initialized !");
            }

            if (string.IsNullOrWhiteSpace(writeFolder))
            {
                throw new ArgumentException("Should not be empty or whitespace.", nameof(writeFolder));
            }
            
            // Writing to another folder is allowed; a mismatch with the configured WriteFolder is
            // only logged at debug level.
            if(writeFolder != WriteFolder)
            {
                logger.Debug($"Warning: command being written to non-configured folder: '{writeFolder}'", nameof(Send), GetType().Name);
            }

            // Unlike ApiCommunicatorBase.Execute, the file is indented and carries type names, and
            // it uses the prefix that Initialize tells the monitor to look for.
            writer.Write(writeFolder, command, new ApiFileWriterSettings("message_", ".json")
            {
                ShouldFormatFile = true,
                ShouldIncludeTypeName = true,
            });
        }
    }
}
