// Part of the Tortetra Engineer stand-in: the third party connector process, which the host-side
// end point (148) starts with the path of its session's communicator settings. It passes things
// between the session folders of Tortetra Engineer and the working folders of the third party
// applications:
//   - on start it announces itself with an api_endpoint_command_ carrying the "ready" id;
//   - an api_endpoint_response_ that says "start" makes the application's Read/Write/Temp folders
//     and its ThirdPartyExeInput.json (the settings the SDK is launched with) and starts it;
//   - an application's api_command_ goes to Tortetra Engineer wrapped with the application's id;
//   - messages go both ways: from an application to the session's Read folder, from the session's
//     Write folder to the application that sent the request (a registration answer names its
//     working folder itself).
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;

namespace TortetraEngineer
{
    internal sealed class Connector
    {
        private const string ThirdPartyReadyId = "9262d1b9-ad14-4a14-a9e2-2b7425d930ee";

        private readonly string tortetraRead;
        private readonly string tortetraWrite;
        private readonly Dictionary<Guid, string> workingFolders = new Dictionary<Guid, string>();

        internal Connector(string settingsFile)
        {
            var settings = JObject.Parse(File.ReadAllText(settingsFile));
            tortetraRead = (string)settings["read-folder"];
            tortetraWrite = (string)settings["write-folder"];
            Mailbox.Put(tortetraRead, "api_endpoint_command_", new JObject
            {
                ["third-party-id"] = Guid.Empty,
                ["api"] = new JObject { ["identification"] = new JObject { ["id"] = ThirdPartyReadyId, ["project-back-up-folder"] = string.Empty } }
            });
        }

        internal bool Poll()
        {
            bool any = false;
            JObject json;
            while ((json = Mailbox.Take(tortetraWrite, "api_endpoint_response_*.json", out _)) != null)
            {
                any = true;
                var input = json["third-party-communicator-input"] as JObject;
                if (input != null)
                {
                    StartApplication(input);
                }
            }
            while ((json = Mailbox.Take(tortetraWrite, "message_*.json", out _)) != null)
            {
                any = true;
                string folder = (string)json["WorkingFolder"];
                Guid.TryParse((string)json["SourceIdentifier"], out Guid source);
                if (!string.IsNullOrEmpty(folder))
                {
                    workingFolders[source] = folder;
                }
                if (workingFolders.TryGetValue(source, out folder))
                {
                    Mailbox.Put(Path.Combine(folder, "Read"), "message_", json);
                }
            }
            foreach (var application in new List<KeyValuePair<Guid, string>>(workingFolders))
            {
                string write = Path.Combine(application.Value, "Write");
                while ((json = Mailbox.Take(write, "api_command_*.json", out _)) != null)
                {
                    any = true;
                    if (!string.Equals((string)json["identification"]?["id"], ThirdPartyReadyId, StringComparison.OrdinalIgnoreCase))
                    {
                        Mailbox.Put(tortetraRead, "api_endpoint_command_", new JObject { ["third-party-id"] = application.Key, ["api"] = json });
                    }
                }
                while ((json = Mailbox.Take(write, "message_*.json", out _)) != null)
                {
                    any = true;
                    Mailbox.Put(tortetraRead, "message_", json);
                }
            }
            return any;
        }

        private void StartApplication(JObject input)
        {
            Guid id = Guid.Parse((string)input["third-party-id"]);
            string folder = (string)input["working-directory"];
            foreach (string sub in new[] { "Read", "Write", "Temp" })
            {
                Directory.CreateDirectory(Path.Combine(folder, sub));
            }
            string exeInput = Path.Combine(folder, "ThirdPartyExeInput.json");
            // written aside and moved in, so that whoever waits for the file never reads it half written
            File.Delete(exeInput);
            File.WriteAllText(exeInput + ".part", new JObject
            {
                ["read-folder"] = Path.Combine(folder, "Read"),
                ["write-folder"] = Path.Combine(folder, "Write"),
                ["temp-folder"] = Path.Combine(folder, "Temp"),
                ["communicator-process-id"] = Process.GetCurrentProcess().Id
            }.ToString());
            File.Move(exeInput + ".part", exeInput);
            workingFolders[id] = folder;

            Process.Start(new ProcessStartInfo
            {
                FileName = (string)input["exe-full-path"],
                Arguments = ("\"" + exeInput + "\" " + (string)input["additional-command-line-params"]).Trim(),
                WorkingDirectory = folder,
                UseShellExecute = false
            });
        }
    }
}
