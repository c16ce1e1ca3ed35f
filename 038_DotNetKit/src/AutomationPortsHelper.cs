/*
 * Allocates automation ports for the current process and records them in a per-process ports file,
 * one "ID:port" line per port. Each port getter asks once and caches the result in a static field.
 * The first request for a port also deletes ports files left by processes that are no longer
 * running, and resolving the file path for the first time deletes any existing file for this
 * process id, so each run starts with a fresh file. Later calls return the cached values and
 * ignore a different runPath.
 */
using System;
using System.IO;
using System.Text;

namespace DotNetKit
{
  public static class AutomationPortsHelper
    {
        private static string automationPortsFile;
        private static string tafpublisherport;
        private static string tafcontrolport;
        private static string nunitcontrolport;

        public static string NunitControlPort(string runPath, IProcessUtilHelpers processHelper)
        {
            if (string.IsNullOrEmpty(nunitcontrolport))
            {
                nunitcontrolport = InitializeAutomationPort("NUNIT_CONTROL_PORT", runPath, processHelper);
            }

            return nunitcontrolport;
        }

        public static string TafControlPort(string runPath, IProcessUtilHelpers processHelper)
        {
            if (string.IsNullOrEmpty(tafcontrolport))
            {
                tafcontrolport = InitializeAutomationPort("TAF_CONTROL_PORT", runPath, processHelper);
            }

            return tafcontrolport;
        }

        public static string TafPublisherPort(string runPath, IProcessUtilHelpers processHelper)
        {
            if (string.IsNullOrEmpty(tafpublisherport))
            {
                tafpublisherport = InitializeAutomationPort("TAF_PUBLISHER_PORT", runPath, processHelper);
            }

            return tafpublisherport;
        }

        public static string AutomationPortsFile(string runPath, IProcessUtilHelpers processHelper)
        {
            if (processHelper == null)
            {
                throw new ArgumentNullException("process helper null");
            }

            if (string.IsNullOrEmpty(automationPortsFile))
            {
                // Example: process id 4321 gives "4321-ts.test.ports" under runPath. The part
                // before '-' is what CleanPortsFiles reads back as the owner.
                automationPortsFile = Path.Combine(runPath, string.Format("{0}-ts.test.ports", processHelper.GetCurrentProcessId()));
                if (File.Exists(automationPortsFile))
                {
                    File.Delete(automationPortsFile);
                }
            }     

            return automationPortsFile;
        }

        private static string InitializeAutomationPort(string id, string runPath, IProcessUtilHelpers processHelper)
        {
            // Cleaning runs before the file path is resolved and keeps the current process's file,
            // so ports already written during this run survive.
            CleanPortsFiles(runPath, processHelper);
            return InitPort(id, runPath, processHelper);
        }

        private static void CleanPortsFiles(string runPath, IProcessUtilHelpers processHelper)
        {
            if (!Directory.Exists(runPath))
            {
                return;
            }

            string ExtensionPattern = "*.test.ports";
            string CurrentProcess = processHelper.GetCurrentProcessId().ToString();
            foreach (var file in Directory.GetFiles(runPath, ExtensionPattern))
            {
                var process = Path.GetFileName(file).Split('-')[0];

                // A file is deleted only when its owner is not reported as running and is not this
                // process; a name with no '-' is treated as a process id in full.
                if (!processHelper.IsTsProcessRunning(process) && !process.Equals(CurrentProcess))
                {
                    File.Delete(file);
                }
            }
        }

        private static string InitPort(string id, string runPath, IProcessUtilHelpers processHelper)
        {
            var path = AutomationPortsFile(runPath, processHelper);

            if (!Directory.Exists(runPath))
            {
                Directory.CreateDirectory(runPath);
            }

            var port = processHelper.GetNextFreePort();
            // Opened in append mode so each port adds one line; the UTF-8 byte order mark is
            // written only when the file starts out empty.
            using (StreamWriter portWriter = new StreamWriter(path, true, new UTF8Encoding(true)))
            {
                portWriter.WriteLine(id + ":" + port);
            }

            return port;
        }        
    }
}
