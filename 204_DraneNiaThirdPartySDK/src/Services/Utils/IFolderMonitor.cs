using DraneNia.ThirdParty.SDK.Models.Communication;
using System;

namespace DraneNia.ThirdParty.SDK.Services.Utils
{
    /// <summary>
    /// Watches one folder for the files a peer writes and hands each one on, read as
    /// <typeparamref name="T"/>, to a callback.
    /// </summary>
    internal interface IFolderMonitor : IDisposable
    {
        void MonitorFolder<T>(FolderMonitorSettings settings, Action<T> callback) where T : class;
    }
}
