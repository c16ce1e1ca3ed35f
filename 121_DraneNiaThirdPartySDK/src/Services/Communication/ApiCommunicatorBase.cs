/*
 * Generic communicator over two folders that reads TRead objects and writes TWrite objects. Init
 * refuses a second call, creates the read, write and temp folders, checks that the read and write
 * folders exist, stores the settings, and then passes the caller's callback directly to the folder
 * monitor for files in ReadFolder that start with ReadFilePrefix. Execute writes a command into
 * WriteFolder as an unformatted ".json" file that starts with WriteFilePrefix. Derived classes map
 * ReadFolder and WriteFolder onto the configured folders and choose both prefixes, which turns one
 * side's write folder into the other side's read folder.
 */
using DraneNia.ThirdParty.SDK.Commands;
using DraneNia.ThirdParty.SDK.Models.Commands;
using DraneNia.ThirdParty.SDK.Models.Communication;
using DraneNia.ThirdParty.SDK.Models.Configuration;
using DraneNia.ThirdParty.SDK.Models.Utils;
using DraneNia.ThirdParty.SDK.Services.Utils;
using System;
using System.IO;

namespace DraneNia.ThirdParty.SDK.Services.Communication
{
    /// <summary>
    /// ApiCommunicatorBase.
    /// ApiRead refers to a command/response structure being read by the communicator.
    /// ApiWrite refers to a command/response structuring being written by the communicator.
    /// </summary>
    /// <typeparam name="TRead">The type of the read.</typeparam>
    /// <typeparam name="TWrite">The type of the write.</typeparam>
    /// <seealso cref="IApiCommunicator{ApiRead, ApiWrite}" />
    [Obsolete("Will be replaced by ApiCommunicator")]
    internal abstract class ApiCommunicatorBase<TRead, TWrite> : IApiCommunicator<TRead, TWrite> where TRead : class, IApiBase where TWrite : class, IApiBase
    {
        protected ApiCommunicatorSettings configuration;
        protected readonly IApiFileWriter writer;
        protected readonly IFolderMonitor readFolderWatcher;
        /// <summary>
        /// Guards Dispose so that later calls return at once.
        /// </summary>
        private bool disposed;

        internal ApiCommunicatorBase(IFolderMonitor readFolderWatcher, IApiFileWriter writer)
        {
            this.readFolderWatcher = readFolderWatcher;
            this.writer = writer;
        }

        /// <inheritdoc cref="IApiCommunicator{ApiRead, ApiWrite}"/>
        /// <inheritdoc/>
        public abstract string ReadFolder { get; }

        /// <inheritdoc cref="IApiCommunicator{ApiRead, ApiWrite}"/>
        /// <inheritdoc/>
        public abstract string WriteFolder { get; }


        /// <summary>
        /// The read file prefix.
        /// </summary>
        protected abstract string ReadFilePrefix { get; }

        /// <summary>
        /// The write file prefix.
        /// </summary>
        protected abstract string WriteFilePrefix { get; }

        /// <inheritdoc cref="IApiCommunicator{ApiRead, ApiWrite}"/>
        /// <inheritdoc/>
        public virtual void Init(ApiCommunicatorSettings configurationInput, Action<TRead> userCallback)
        {
            if (IsInitialized())
            {
                throw new InvalidOperationException("ApiCommunicator already initialized !");
            }

            // Configuration is assigned only after the folders exist and pass CheckConfiguration,
            // so a throw here leaves the instance uninitialized and Init can be called again.
            configuration = CheckConfiguration(CreateDirectories(configurationInput));

            // ReadFolder is read only after configuration is set, because before that the derived
            // getters return an empty string, which FolderMonitorSettings rejects; the callback is
            // not wrapped.
            readFolderWatcher.MonitorFolder(new FolderMonitorSettings(ReadFolder, ReadFilePrefix), userCallback);
        }

        /// <inheritdoc cref="IApiCommunicator{ApiRead, ApiWrite}"/>
        /// <inheritdoc/>
        public virtual void Execute(TWrite command)
        {
            if (!IsInitialized())
            {
                throw new InvalidOperationException("ApiCommunicator is not initialized !");
            }

            // The writer settings keep their defaults, so formatting and type names stay off,
            // unlike ApiCommunicator.Send.
            writer.Write(WriteFolder, command, new ApiFileWriterSettings(WriteFilePrefix, ".json"));
        }

        /// <inheritdoc cref="IApiCommunicator{ApiRead, ApiWrite}"/>
        /// <inheritdoc/>
        public void Dispose()
        {
            Dispose(true);
        }

        /// <inheritdoc cref="IApiCommunicator{ApiRead, ApiWrite}"/>
        /// <inheritdoc/>
        protected virtual void Dispose(bool isDisposing)
        {
            // Once the flag is set, further calls do nothing, so the monitor is disposed at most
            // once.
            if (disposed)
            {
                return;
            }

            if (isDisposing)
            {
                 readFolderWatcher.Dispose();
            }
            disposed = true;
        }

        /// <inheritdoc cref="IApiCommunicator{ApiRead, ApiWrite}"/>
        /// <inheritdoc/>
        protected bool IsInitialized()
        {
            // Used by Init and Execute; a non-null configuration is the only sign that Init
            // succeeded.
            return configuration != null;
        }

        /// <summary>
        /// Returns its input so the call can be chained into CheckConfiguration; only missing
        /// folders are created.
        /// </summary>
        private static ApiCommunicatorSettings CreateDirectories(ApiCommunicatorSettings configurationInput)
        {
            if (!Directory.Exists(configurationInput.ReadFolder))
            {
                Directory.CreateDirectory(configurationInput.ReadFolder);
            }
            if (!Directory.Exists(configurationInput.WriteFolder))
            {
                Directory.CreateDirectory(configurationInput.WriteFolder);
            }
            if (!Directory.Exists(configurationInput.TempFolder))
            {
                Directory.CreateDirectory(configurationInput.TempFolder);
            }
            return configurationInput;
        }

        /// <summary>
        /// Throws ArgumentException for null settings or a missing read or write folder, and
        /// otherwise returns the same instance.
        /// </summary>
        internal static ApiCommunicatorSettings CheckConfiguration(ApiCommunicatorSettings configuration)
        {
            if (configuration == null)
            {
                throw new ArgumentException("ApiCommunicator configuration is not set !");
            }

            if (!Directory.Exists(configuration.ReadFolder))
            {
                throw new ArgumentException($"ApiCommunicator ReadFolder: {configuration.ReadFolder} does not exits !");
            }

            if (!Directory.Exists(configuration.WriteFolder))
            {
                throw new ArgumentException($"ApiCommunicator WriteFolder: {configuration.WriteFolder} does not exits !");
            }

            return configuration;
        }
    }
}
