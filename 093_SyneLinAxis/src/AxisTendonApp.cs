/*
 * WPF application that keeps running until Shutdown is called explicitly and sets
 * OSHelper.DisableWeakEventListening to false when constructed.
 */
using System.Windows;
using Application = System.Windows.Application;
using GALVENO.Common;

namespace SyneLin.Axis
{
    public class AxisTendonApp : System.Windows.Application
    {
        public AxisTendonApp()
        {
            this.ShutdownMode = ShutdownMode.OnExplicitShutdown;
            OSHelper.DisableWeakEventListening = false;
        }
    }
}
