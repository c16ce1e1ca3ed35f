using Newtonsoft.Json;
using System;

namespace DraneNia.ThirdParty.SDK.Models.Infrastructure
{
    /// <summary>
    /// Provides information about project switching.
    /// </summary>
    public sealed class ProjectSwitchContext
    {
        /// <summary>Initializes a new instance of the <see cref="ProjectSwitchContext"/> class.</summary>
        /// <param name="projectBackUpFolderActual">The project back up folder actual.</param>
        /// <param name="projectBackUpFolderPrevious">The project back up folder previous.</param>
        public ProjectSwitchContext(string projectBackUpFolderActual, string projectBackUpFolderPrevious)
        {
            // The two folder values are stored as given, with no validation.
            ProjectBackUpFolderActual = projectBackUpFolderActual;
            ProjectBackUpFolderPrevious = projectBackUpFolderPrevious;
        }

        /// <summary>Prevents a default instance of the <see cref="ProjectSwitchContext"/> class from being created.</summary>
        /// <remarks>The constructor that is used for deserialization, where JSON properties are bound to readonly classes.</remarks>
        private ProjectSwitchContext() : this(Environment.CurrentDirectory, Environment.CurrentDirectory) { }

        /// <summary>
        /// Creates the default.
        /// </summary>
        internal static ProjectSwitchContext CreateDefault()
        {
            return new ProjectSwitchContext();
        }

        /// <summary>
        /// Gets the project back up folder actual.
        /// </summary>
        [JsonProperty("project-back-up-folder-actual")]
        public string ProjectBackUpFolderActual { get; private set; }



        /// <summary>
        /// Gets the previous project.
        /// </summary>
        [JsonProperty("project-back-up-folder-previous")]
        public string ProjectBackUpFolderPrevious { get; private set; }

        /// <summary>
        /// Gets a value indicating whether this instance is project switch.
        /// </summary>
        [JsonIgnore]
        public bool IsProjectSwitch => ProjectBackUpFolderActual != ProjectBackUpFolderPrevious;
    }
}
