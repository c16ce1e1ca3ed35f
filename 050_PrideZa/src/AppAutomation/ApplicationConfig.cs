using SyneLin;
using SyneLin.Settings;
using System;
using System.IO;

namespace PrideZa.AppAutomation
{
	/// <summary>
	/// Disics where the application was started
	/// </summary>
	public class ApplicationConfig : IApplicationConfig
	{
		/// <summary>
		/// ctor
		/// </summary>
		public ApplicationConfig() {
			// Derived from the local application data folder plus two constant subfolder names, so
			// every instance on the same user profile shares this directory.
			ApplicationTempDir = System.IO.Path.Combine(
				Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), SyneLin.Constants.SyneLinTempDirName, SyneLin.Constants.WsTempDirName);
		}

		/// <summary>
		/// How application was launched
		/// <see cref="ApplicationMode"/>
		/// </summary>
		public ApplicationMode Mode { get; set; }

		/// <summary>
		/// Path to .ideaCon file which was used in IP plugin or .ideaLnk. Can
        /// also be empty.
		/// </summary>
		public string StartupProject { get; set; }

		/// <summary>
		/// Unique id for the parent
		/// </summary>
		public string AutomationClientId { get; set; }

        /// <summary>
        /// Command passed to the application by parent application.
        /// </summary>
        public string AutomationCmd { get; set; }

        /// <summary>
        /// Shared library path
        /// </summary>
        public string SharedLibraryPath { get; set; }

		public string ApplicationTempDir { get; set; }

		/// <summary>
		/// Kept as a string; callers that need a number must parse it.
		/// </summary>
		public string GrpcControlPort { get; set; }

		public string GrpcDataPort { get; set; }
	}
}
