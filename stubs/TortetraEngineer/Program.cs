// Stand-in for the outside desktop program "Tortetra Engineer" and for its third party connector
// process, which no registry serves. It speaks the folder protocol of the third party SDK
// (121/188) at the JSON level, so that the SDK's own code runs against it:
//   --host <tempFolder> [--parent <pid>]
//       plays Tortetra Engineer with its connector: makes the session folder
//       <tempFolder>/ThirdPartyLink/<session>/Read where third parties send their RegisterCommand,
//       answers each registration as handled and then serves that third party's working folder.
//   --serve <settings.json> [--parent <pid>]
//       plays Tortetra Engineer for a third party it launched: serves the Read/Write folders named
//       in the ApiCommunicatorSettings file.
//   <settings.json>
//       plays the connector started by the host side (148): see Connector.cs.
// Serving means: every api_command_*.json written by the third party is answered with an
// api_response_*.json (SAF exports copy the project's model file out, SAF imports copy the given
// file in as the project's model), and every message_*.json is sent back marked Handled.
// With --parent the program ends when that process is gone.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;

namespace TortetraEngineer
{
    internal static class Program
    {
        private static int Main(string[] args)
        {
            var options = Options.Parse(args);
            if (options == null)
            {
                Console.Error.WriteLine("usage: --host <tempFolder> | --serve <settings.json> | <connectorSettings.json>  [--parent <pid>]");
                return 2;
            }

            var loops = new List<Func<bool>>();
            if (options.HostTempFolder != null)
            {
                loops.Add(new Host(options.HostTempFolder).Poll);
            }
            else if (options.ServeSettings != null)
            {
                loops.Add(Endpoint.FromSettingsFile(options.ServeSettings, ProjectFolderBeside(options.ServeSettings)).Poll);
            }
            else
            {
                loops.Add(new Connector(options.ConnectorSettings).Poll);
            }

            Console.WriteLine("ready");
            while (ParentAlive(options.ParentId))
            {
                bool any = false;
                foreach (var loop in loops)
                {
                    any |= loop();
                }
                if (!any)
                {
                    Thread.Sleep(50);
                }
            }
            return 0;
        }

        internal static string ProjectFolderBeside(string file)
        {
            return Directory.CreateDirectory(Path.Combine(Path.GetDirectoryName(Path.GetFullPath(file)), "Project")).FullName;
        }

        private static bool ParentAlive(int? parentId)
        {
            if (parentId == null)
            {
                return true;
            }
            try
            {
                return !Process.GetProcessById(parentId.Value).HasExited;
            }
            catch (ArgumentException)
            {
                return false;
            }
        }

        private sealed class Options
        {
            internal string HostTempFolder;
            internal string ServeSettings;
            internal string ConnectorSettings;
            internal int? ParentId;

            internal static Options Parse(string[] args)
            {
                var options = new Options();
                for (int i = 0; i < args.Length; i++)
                {
                    switch (args[i])
                    {
                        case "--host" when i + 1 < args.Length: options.HostTempFolder = args[++i]; break;
                        case "--serve" when i + 1 < args.Length: options.ServeSettings = args[++i]; break;
                        case "--parent" when i + 1 < args.Length: options.ParentId = int.Parse(args[++i]); break;
                        default: options.ConnectorSettings = args[i]; break;
                    }
                }
                return options.HostTempFolder != null || options.ServeSettings != null || options.ConnectorSettings != null ? options : null;
            }
        }
    }
}
