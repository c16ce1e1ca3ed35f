/*
 * Console entry point that first links to an installed SDS/2 library and then runs in one of two
 * modes. With no arguments it sets up diagnostics, connects to the current job and runs the client
 * until its task finishes. With arguments it reads Name and OutFile, opens the named project, logs
 * each member, and writes the whole-model XML to the output file. The exit code is 0 on success, 1
 * when linking fails or a run throws, and -1 for any other exception reaching Main.
 */
using System;
using System.IO;
using System.Threading;
using DesignData.SDS2;
using DesignData.SDS2.Database;
using DesignData.SDS2.Model;
using PrideZa.Diagnostics;
using PrideZa.Diagnostics.Checks;
using PrideZa.Diagnostics.UserEvents;
using PrideZa.Plugin;
using PrideZa.SDS2BIMApiLinkPlugin;
using SyneLin.OpenModel;

namespace PrideZaSDS2Plugin;

internal class Program
{
    /// <summary>
    /// Created when the type initializes and shared by both run modes and the exit handler.
    /// </summary>
    private static IIdeaLogger ideaLogger = IdeaDiagnostics.GetLogger("hybridSDS2.app");

    [STAThread]
    private static int Main(string[] args)
    {
        try
        {
            // Returning here means Run is never called for an unlinked process.
            if (!TryLinkToSds2())
            {
                Console.WriteLine("No suitable SDS/2 libraries found on the system.");
                return 1;
            }
            Console.WriteLine("Start");
            return Run(args);
        }
        catch (Exception e)
        {
            LogException("Unexpected failure", e);
            // Waits for a key so the logged stack trace stays visible before the process ends with
            // -1.
            Console.ReadLine();
            return -1;
        }
    }

    private static bool TryLinkToSds2()
    {
        // Newest version is tried first, and the loop stops at the first version that links, so
        // older installs are only used when newer ones fail.
        var preferredVersions = new MajorVersion[]
        {
            MajorVersion._2025,
            MajorVersion._2024,
            MajorVersion._2023
        };

        foreach (var version in preferredVersions)
        {
            if (TryToLinkVersion(version))
            {
                return true;
            }
        }

        return false;
    }

    private static bool TryToLinkVersion(MajorVersion version)
    {
        try
        {
            // A thrown exception is turned into false, so the caller moves on to the next version
            // instead of aborting.
            return Linker.Link(version, 0);
        }
        catch (Exception e)
        {
            LogException($"Attempt to link version {version} failed", e);
            return false;
        }
    }

    private static void LogException(string message, Exception e)
    {
        Console.WriteLine($"{message}: {e.Message}\n{e.StackTrace}");
    }

    /// <summary>
    /// Holds the diagnostics handle from Init so the exit handler can release it.
    /// </summary>
    private static IDisposable? ideaDiagnostics;

    /// <summary>
    /// Runs at process exit in no-argument mode; setting the field to null after disposing means a
    /// second call only logs the event.
    /// </summary>
    private static void CurrentDomain_ProcessExit(object? sender, EventArgs e)
    {
        ideaLogger.LogEventInformation(new ApplicationExitedEvent());
        ideaDiagnostics?.Dispose();
        ideaDiagnostics = null;
    }

    private static int Run(string[] args)
    {
        if (args.Length == 0)
        {
            // The handler is registered before Init, so it also runs if Init itself fails.
            AppDomain.CurrentDomain.ProcessExit += new EventHandler(CurrentDomain_ProcessExit);

            ideaDiagnostics = IdeaDiagnostics.Init(
                logFileName: "PrideZaSDS2Plugin.log",
                logToConsole: false,
                sentryDsn: "<SENTRY_DSN>",
                showApplicationTechnicalNameInSentry: true,
                applicationName: "Hybrid SDS2 Plugin",
                applicationTechnicalName: "hybridSDS2"
            );

            ideaLogger.LogEventInformation(new ApplicationStartedEvent());

            try
            {
                ideaLogger.LogDebug("Start Hybrid SDS2 Plugin");
                // Installs a plain synchronization context on this thread before the client's
                // asynchronous work starts.
                SynchronizationContext.SetSynchronizationContext(new SynchronizationContext());

                using (var sds2Connect = new SDS2Connect(ideaLogger))
                {
                    ideaLogger.LogDebug($"SDS2Connect opened canal for job {sds2Connect.JobIdentifier}");

                    // The transaction is opened and disposed at once; its body only logs.
                    using (new ReadOnlyTransaction(sds2Connect.Job, false))
                    {
                        ideaLogger.LogDebug("iterate throw job members");
                    }

                    var testClient = new PrideZaClient(sds2Connect);

                    ideaLogger.LogDebug("SDS2Connect start client");
                    // Blocks until the client's task completes, and only then does the using block
                    // dispose the connection.
                    testClient.Run().WaitForAwaiterResultOnNonUiThread();
                }
            }
            catch (Exception ex)
            {
                ideaLogger.LogError(ex.Message, ex);
                Console.WriteLine(ex.ToString());
                return 1;
            }
        }
        else
        {
            //Test calling from Agata
            //SDS2Test -Name "beam_plate"

            try
            {
                ideaLogger.LogDebug("SDS2 agata run");
                Console.WriteLine("SDS2 agata run");
                if (args is null || args.Length == 0)
                {
                    ideaLogger.LogError($"Wrong number of parameters {args.Length}");
                    Console.WriteLine($" Wrong number of parameters {args.Length}");
                    return 1;
                }

                //read parameters
                string projectName = string.Empty;
                string outFileName = string.Empty;
                // Each flag takes the following argument as its value, and a repeated flag keeps
                // its last value. For example, "-Name beam_plate -OutFile out.xml" gives
                // projectName "beam_plate" and outFileName "out.xml". A flag in the last position
                // reads past the array end; that exception is caught below and Run returns 1.
                for (int i = 0, l = args.Length; i < l; i++)
                {
                    var el = args[i];
                    if (el.Equals("Name", StringComparison.InvariantCultureIgnoreCase) ||
                        el.Equals("-Name", StringComparison.InvariantCultureIgnoreCase))
                    {
                        projectName = args[i + 1];
                        ideaLogger.LogDebug("Read parameter Name " + projectName);
                        Console.WriteLine("Read parameter Name " + projectName);
                    }
                    else if (el.Equals("OutFile", StringComparison.InvariantCultureIgnoreCase) ||
                             el.Equals("-OutFile", StringComparison.InvariantCultureIgnoreCase))
                    {
                        outFileName = args[i + 1];
                        ideaLogger.LogDebug("Read parameter OutFile " + outFileName);
                        Console.WriteLine("Read parameter OutFile " + outFileName);
                    }
                }

                // OutFile is not checked here. An empty value makes File.WriteAllText throw, which
                // the catch turns into exit code 1.
                if (string.IsNullOrWhiteSpace(projectName))
                {
                    ideaLogger.LogError("Missing name of project " + projectName);
                    Console.WriteLine("Missing name of project " + projectName);
                    return 1;
                }

                ideaLogger.LogDebug("SDS2 test for project " + projectName);
                Console.WriteLine("SDS2 test for project " + projectName);
                var sds2Connect = new SDS2ConnectAgata(projectName);

                ideaLogger.LogDebug($"SDS2Connect opened canal for job {sds2Connect.JobIdentifier}");
                SynchronizationContext.SetSynchronizationContext(new SynchronizationContext());

                using (new ReadOnlyTransaction(sds2Connect.Job, false))
                {
                    ideaLogger.LogDebug("iterate throw job members");

                    // Member data is read inside the read-only transaction. Each member is logged
                    // twice, first from its brief record and then with the count of its materials.
                    foreach (var member in sds2Connect.Job.Members)
                    {
                        MemberBrief brief = MemberBrief.Get(member);
                        ideaLogger.LogDebug(
                            $"Member number:{member.Index} pcmk:{brief.Piecemark}");

                        Member m = Member.Get(member);
                        var all_m = m.GetMaterial();
                        var cnt = all_m.Count;
                        ideaLogger.LogDebug(
                            $"Member number:{member.Index} pcmk:{m.Piecemark} mtrl:{cnt}");
                    }
                }


                ideaLogger.LogDebug("Create PrideZaClient");
                Console.WriteLine("Create PrideZaClient");
                var client = new PrideZaClient(sds2Connect);
                // The link reports progress through AgataProgressMessaging.
                var link = client.GetBimLink(new AgataProgressMessaging());

                ideaLogger.LogDebug("Get selection for WholeModel");
                Console.WriteLine("Get selection for WholeModel");
                // Requests the whole model for country code CHN as one XML string.
                string xml = link.GetActiveSelectionModelXML(CountryCode.CHN, RequestedItemsType.WholeModel);

                ideaLogger.LogDebug("Write WholeModel in to " + outFileName);
                Console.WriteLine("Write WholeModel in to " + outFileName);
                // Creates the file or overwrites an existing one.
                File.WriteAllText(outFileName, xml);
            }
            catch (Exception ex)
            {
                ideaLogger.LogError(ex.Message, ex);
                Console.WriteLine(ex.ToString());
                return 1;
            }
        }

        // Reached only when the chosen branch finishes without an exception.
        return 0;
    }
}
