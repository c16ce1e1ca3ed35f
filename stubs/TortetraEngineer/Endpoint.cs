// Part of the Tortetra Engineer stand-in: the host's answers to one third party application.
using Newtonsoft.Json.Linq;
using System;
using System.IO;

namespace TortetraEngineer
{
    /// <summary>
    /// Serves one third party: reads what it writes into its write folder, answers into its read
    /// folder. The project is a folder holding at most one model file (the SAF file last sent in).
    /// </summary>
    internal sealed class Endpoint
    {
        /// <summary>Id of the "third party ready" command the SDK sends on start; it gets no answer.</summary>
        private const string ThirdPartyReadyId = "9262d1b9-ad14-4a14-a9e2-2b7425d930ee";

        private static readonly string[] CommandTypes = { "RequestBackUpFolder", "ReadSaf3RdPartySelection", "ReadSafEndPointSelection", "ReadSafAll", "WriteSafAll", "WriteSafSelection" };

        private readonly string readFolder;
        private readonly string writeFolder;
        private readonly string projectFolder;

        internal Endpoint(string readFolder, string writeFolder, string projectFolder)
        {
            this.readFolder = readFolder;
            this.writeFolder = writeFolder;
            this.projectFolder = projectFolder;
        }

        internal static Endpoint FromSettingsFile(string settingsFile, string projectFolder)
        {
            var settings = JObject.Parse(File.ReadAllText(settingsFile));
            return new Endpoint((string)settings["read-folder"], (string)settings["write-folder"], projectFolder);
        }

        private string ModelFile => Path.Combine(projectFolder, "model.saf");

        internal bool Poll()
        {
            bool any = false;
            JObject json;
            while ((json = Mailbox.Take(writeFolder, "api_command_*.json", out _)) != null)
            {
                any = true;
                AnswerCommand(json);
            }
            while ((json = Mailbox.Take(writeFolder, "message_*.json", out _)) != null)
            {
                any = true;
                Mailbox.Put(readFolder, "message_", Handled(json, $"{json.Value<string>("$type")?.Split(',')[0]} handled"));
            }
            return any;
        }

        internal static JObject Handled(JObject message, string text)
        {
            message["Status"] = "Handled";
            message["Type"] = "Response";
            message["Message"] = text;
            return message;
        }

        private void AnswerCommand(JObject command)
        {
            var identification = (JObject)command["identification"];
            if (string.Equals((string)identification?["id"], ThirdPartyReadyId, StringComparison.OrdinalIgnoreCase))
            {
                return;
            }

            string type = TypeName(identification?["type"]);
            var fileInfo = (JObject)command["file-info"];
            string safFile = fileInfo == null ? string.Empty : Path.Combine((string)fileInfo["directory-full-path"] ?? string.Empty, (string)fileInfo["saf-file-name"] ?? string.Empty);

            string status = "Success";
            string message = type;
            switch (type)
            {
                case "RequestBackUpFolder":
                    safFile = string.Empty;
                    break;
                case "ReadSafAll":
                case "ReadSafEndPointSelection":
                case "ReadSaf3RdPartySelection":
                    if (File.Exists(ModelFile))
                    {
                        File.Copy(ModelFile, safFile, true);
                        message = $"Model exported to '{safFile}'";
                    }
                    else
                    {
                        status = "Failed";
                        message = "The project holds no model";
                    }
                    break;
                case "WriteSafAll":
                case "WriteSafSelection":
                    if (File.Exists(safFile))
                    {
                        File.Copy(safFile, ModelFile, true);
                        message = $"Model imported from '{safFile}'";
                    }
                    else
                    {
                        status = "Failed";
                        message = $"SAF file not found: '{safFile}'";
                    }
                    break;
                default:
                    status = "Failed";
                    message = $"Unknown command type '{type}'";
                    break;
            }

            var response = new JObject
            {
                ["time-stamp"] = DateTime.Now.ToString("MM/dd/yyyy HH:mm:ss.fff"),
                ["info"] = new JObject
                {
                    ["elements-selection"] = new JArray(),
                    ["message"] = message,
                    ["end-point-file-full-path"] = safFile,
                    ["project-back-up-folder"] = projectFolder,
                    ["type"] = "ApiCommand",
                    ["response-status"] = status
                },
                ["command-source"] = command
            };
            Mailbox.Put(readFolder, "api_response_", response);
        }

        private static string TypeName(JToken type)
        {
            if (type == null)
            {
                return string.Empty;
            }
            return type.Type == JTokenType.Integer && (int)type >= 0 && (int)type < CommandTypes.Length ? CommandTypes[(int)type] : (string)type;
        }
    }
}
