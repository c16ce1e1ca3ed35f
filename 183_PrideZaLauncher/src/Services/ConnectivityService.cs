/*
 * Reports the user offline only when the exception wraps a SocketException and no network is
 * available.
 */
using System;
using System.Net.NetworkInformation;
using System.Net.Sockets;

namespace PrideZa.Launcher.Services;
public class ConnectivityService : IConnectivityService
{
    public bool IsUserOffline(Exception ex)
    {
        return ex.InnerException is SocketException && !NetworkInterface.GetIsNetworkAvailable();
    }
}
