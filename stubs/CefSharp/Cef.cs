// Stand-in for CefSharp's engine set-up (Cef, CefSettings, LogSeverity) and its cookie manager:
// no browser engine runs; Initialize only records that it was called once.
using System;

namespace CefSharp
{
    public enum LogSeverity
    {
        Default = 0,
        Verbose = 1,
        Info = 2,
        Warning = 3,
        Error = 4,
        Fatal = 5,
        Disable = 99
    }

    public class CefSettings
    {
        public string CachePath { get; set; }
        public bool PersistSessionCookies { get; set; }
        public LogSeverity LogSeverity { get; set; }
    }

    public interface IBrowserProcessHandler
    {
    }

    public interface ICookieVisitor
    {
    }

    /// <summary>Visits no cookie: the stand-in engine keeps none.</summary>
    public class TaskCookieVisitor : ICookieVisitor
    {
    }

    public interface ICookieManager
    {
        bool VisitAllCookies(ICookieVisitor visitor);
    }

    public static class Cef
    {
        private sealed class CookieManager : ICookieManager
        {
            public bool VisitAllCookies(ICookieVisitor visitor) => true;
        }

        public static bool IsInitialized { get; private set; }

        public static bool Initialize(CefSettings settings, bool shutdownOnProcessExit, IBrowserProcessHandler browserProcessHandler)
        {
            if (IsInitialized)
            {
                throw new InvalidOperationException("Cef can only be initialized once per process.");
            }
            IsInitialized = true;
            return true;
        }

        public static ICookieManager GetGlobalCookieManager() => new CookieManager();
    }

    public interface IDownloadHandler
    {
    }
}
