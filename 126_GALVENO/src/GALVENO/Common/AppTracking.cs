/*
 * Reports an application launch to Google Analytics as two HTTP GET requests: an event carrying
 * the assembly version and UI culture, and a pageview carrying the version. Track returns at once
 * because the work runs on a task. Each response is received on its own callback, so nothing
 * reaches the caller and the two requests complete in no set order.
 */
using System;
using System.Net.NetworkInformation;
using PrideZa.Diagnostics;
using System.Threading.Tasks;

namespace GALVENO.Common
{
    /// <summary>
    /// Sender of application usage and versions for our own purposes.
    /// </summary>
    public static class AppTracking
    {
        /// <summary>
        /// Shared by both response callbacks, which log their failures here instead of rethrowing.
        /// </summary>
        private static IIdeaLogger ideaLogger = IdeaDiagnostics.GetLogger("common.tracking");

        /// <summary>
        /// tracks application in Analytics of Google
        /// sends in a separate thread and ignores all errors
        /// </summary>
        /// <param name="appname">Application name</param>
        public static void Track(string appname)
        {
            // UI culture is per thread, so it is read here on the caller's thread before the task
            // starts on another.
            var appCultureCode = System.Threading.Thread.CurrentThread.CurrentUICulture.Name;

            Task.Factory.StartNew(() =>
            {
                // Any failure before the requests go out, such as a null appname reaching ToLower,
                // is swallowed by the empty catch at the end.
                try
                {
                    // check if user doesn't want to send usage information
                    string disableConnectionToIdea = System.Environment.GetEnvironmentVariable("DisableIdeaTracking", EnvironmentVariableTarget.Machine);
                    // Only the exact machine-level value "1" turns reporting off; an unset, empty
                    // or other value lets it go on.
                    if (!string.IsNullOrEmpty(disableConnectionToIdea) && disableConnectionToIdea.Equals("1")) { return; }

                    // send data to Google Analytics
                    if (NetworkInterface.GetIsNetworkAvailable())
                    {
                        appname = appname.ToLower();
                        var version = System.Reflection.Assembly.GetExecutingAssembly().GetName().Version;
                        // Percent-encodes the hyphen for the query string, e.g. "en-US" becomes
                        // "en%2DUS".
                        appCultureCode = appCultureCode.Replace("-", "%2D");

                        // Version parts are joined with %2E, so version 2.3.4 gives
                        // ea=ver2%2E3%2E4; the revision part is left out.
                        var eventUriString = string.Format("http://www.google-analytics.com/collect?v=1&tid=UA-XXXXXXXX-X" +
                                    "&cid=123&t=event&ec={0}&ea=ver{1}%2E{2}%2E{3}&el={4}", appname, version.Major, version.Minor, version.Build,
                                    appCultureCode);

                        var eventRequest = System.Net.WebRequest.Create(eventUriString);

                        eventRequest.BeginGetResponse((r) =>
                        {
                            try
                            {
                                // Closing the response frees the connection; a failed request
                                // surfaces here as an exception and is only logged.
                                eventRequest.EndGetResponse(r).Close();
                            }
                            catch(Exception ex)
                            {
                                ideaLogger.LogInformation("Receiving of the GA request response failed with error: ", ex);
                            }

                        }, null);

                        var pageUriString = string.Format("http://www.google-analytics.com/collect?v=1&tid=UA-XXXXXXXX-X" +
                                    "&cid=123&t=pageview&dp=%2F{0}.html?version={1}%2E{2}%2E{3}", appname, version.Major, version.Minor, version.Build);

                        var pageRequest = System.Net.WebRequest.Create(pageUriString);

                        pageRequest.BeginGetResponse((r) =>
                        {
                            try
                            {
                                pageRequest.EndGetResponse(r).Close();
                            }
                            catch (Exception ex)
                            {
                                ideaLogger.LogInformation("Receiving of the GA page response failed with error: ", ex);
                            }
                        }, null);

                    }

                }
                catch { }
            }
            );
        }
    }
}
