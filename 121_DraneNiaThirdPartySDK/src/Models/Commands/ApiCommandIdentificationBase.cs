/*
 * Carries a command id and the project back-up folder under kebab-case JSON names. When
 * deserializing, the private constructor first fills in a new random id and a ProjectBackUpFolder
 * folder in the current directory, so a JSON document missing either key keeps that default.
 */
using Newtonsoft.Json;
using System;
using System.IO;

namespace DraneNia.ThirdParty.SDK.Models.Commands
{
    public class ApiCommandIdentificationBase
    {
        public ApiCommandIdentificationBase(string id, string projectBackUpFolder)
        {
            this.Id = id;
            this.ProjectBackUpFolder = projectBackUpFolder;
        }

        /// <summary>
        /// Constructor for serialization
        /// </summary>
        [JsonConstructor]
        private ApiCommandIdentificationBase() : this(Guid.NewGuid().ToString(), Path.Combine(Environment.CurrentDirectory, "ProjectBackUpFolder"))
        {

        }

        [JsonProperty("id")]
        public string Id { get; private set; }


        [JsonProperty("project-back-up-folder")]
        public string ProjectBackUpFolder { get; private set; }
    }
}
