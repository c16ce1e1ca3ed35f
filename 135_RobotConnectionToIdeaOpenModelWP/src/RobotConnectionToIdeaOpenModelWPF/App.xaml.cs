/*
 * Attaches this WPF application to a Robot instance that is already running, and shuts the
 * application down when the RobotPrideZaClient for that instance raises OnClose.
 */
using RobotConnectionLink;
using System;
using System.Runtime.InteropServices;
using System.Windows;

namespace RobotConnectionToIdeaOpenModelWPF {
    /// <summary>Interaction logic for App.xaml</summary>
    public partial class App : Application {

        public App() {
            StartCCM();
        }

        public void StartCCM() {
            try {
                RobotOM.RobotApplication robapp = (RobotOM.RobotApplication)Marshal.GetActiveObject("Robot.Application");
                // When Visible equals 0, no close handler is attached, so the application keeps
                // running on its own.
                if (robapp.Visible == 0) {
                    
                    return;
                }

                RobotPrideZaClient.GetClient(robapp).OnClose += Control_OnClose;
            }
            catch (Exception ) {

            }
        }

        private void Control_OnClose(object sender, EventArgs e) {
            this.Shutdown();
        }
    } 
}
