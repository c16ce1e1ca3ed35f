// Part of the Tortetra Engineer stand-in: the host side of a self-registering third party.
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.IO;

namespace TortetraEngineer
{
    /// <summary>
    /// Makes the session folder under &lt;temp&gt;/ThirdPartyLink that third parties look up, takes
    /// their RegisterCommand messages from its Read folder, answers each one as handled in the
    /// application's working folder and from then on serves that folder.
    /// </summary>
    internal sealed class Host
    {
        private readonly string sessionRead;
        private readonly string projectFolder;
        private readonly List<Endpoint> endpoints = new List<Endpoint>();

        internal Host(string tempFolder)
        {
            string session = Path.Combine(tempFolder, "ThirdPartyLink", Guid.NewGuid().ToString("N"));
            sessionRead = Directory.CreateDirectory(Path.Combine(session, "Read")).FullName;
            Directory.CreateDirectory(Path.Combine(session, "Write"));
            Directory.CreateDirectory(Path.Combine(session, "Temp"));
            projectFolder = Directory.CreateDirectory(Path.Combine(tempFolder, "Project")).FullName;
        }

        internal bool Poll()
        {
            bool any = false;
            JObject message;
            while ((message = Mailbox.Take(sessionRead, "message_*.json", out _)) != null)
            {
                any = true;
                string workingFolder = (string)message["WorkingFolder"];
                if (string.IsNullOrEmpty(workingFolder))
                {
                    continue;
                }
                var endpoint = new Endpoint(Path.Combine(workingFolder, "Read"), Path.Combine(workingFolder, "Write"), projectFolder);
                endpoints.Add(endpoint);
                Mailbox.Put(Path.Combine(workingFolder, "Read"), "message_", Endpoint.Handled(message, $"Application '{message["ApplicationName"]}' registered"));
            }
            foreach (var endpoint in endpoints)
            {
                any |= endpoint.Poll();
            }
            return any;
        }
    }
}
