using System;
using System.Collections.Concurrent;
using System.Diagnostics;
using System.IO;
using Xunit;

namespace Tests.DraneNiaThirdPartySDK
{
    /// <summary>
    /// Tests that start the Tortetra Engineer stand-in run one at a time: the SDK finds the
    /// connector by its process name.
    /// </summary>
    [CollectionDefinition("TortetraEngineer")]
    public class TortetraEngineerCollection
    {
    }

    /// <summary>
    /// Runs stubs/TortetraEngineer (DraneNia.ThirdParty.Business.ThirdPartyConnector.exe) in a
    /// fresh temp folder and ends it on Dispose.
    /// </summary>
    internal sealed class TortetraEngineerStandIn : IDisposable
    {
        internal const string ExeName = "DraneNia.ThirdParty.Business.ThirdPartyConnector.exe";

        private Process process;

        internal TortetraEngineerStandIn()
        {
            Folder = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "tortetra-" + Guid.NewGuid().ToString("N"))).FullName;
        }

        internal string Folder { get; }

        internal static string ExeFolder => AppDomain.CurrentDomain.BaseDirectory;

        internal void Start(string arguments)
        {
            process = Process.Start(new ProcessStartInfo
            {
                FileName = Path.Combine(ExeFolder, ExeName),
                Arguments = arguments + " --parent " + Process.GetCurrentProcess().Id,
                UseShellExecute = false,
                RedirectStandardOutput = true
            });
            Assert.Equal("ready", process.StandardOutput.ReadLine());
        }

        internal static T Next<T>(BlockingCollection<T> received, Func<T, bool> wanted)
        {
            var timeout = DateTime.UtcNow.AddSeconds(20);
            while (received.TryTake(out T item, timeout - DateTime.UtcNow > TimeSpan.Zero ? timeout - DateTime.UtcNow : TimeSpan.Zero))
            {
                if (wanted(item))
                {
                    return item;
                }
            }
            throw new TimeoutException("No answer from the Tortetra Engineer stand-in");
        }

        public void Dispose()
        {
            if (process != null && !process.HasExited)
            {
                process.Kill();
                process.WaitForExit(5000);
            }
            try
            {
                Directory.Delete(Folder, true);
            }
            catch (IOException)
            {
            }
        }
    }
}
