/*
 * A COM-visible Robot add-in that keeps the application handle passed to Connect, registers two
 * menu commands, and on DoCommand hands that handle to one of two RobotConnectionLink entry points
 * chosen by command id. Connect must run before DoCommand, because Disconnect resets the handle to
 * null.
 */
using System;
using System.Runtime.InteropServices;

namespace RobotConnectionAddin
{
    [Guid("3D8660F1-01F8-4CB8-A80F-DABAA06316B0")]
    [ComVisible(true)]
    public class ConnectionAddin : RobotOM.IRobotAddIn
    {

        /// <summary>
        /// Shared by both commands; it is null before Connect and after Disconnect.
        /// </summary>
        private RobotOM.IRobotApplication iapp = null;

        public bool Connect(RobotOM.RobotApplication robot_app, int add_in_id, bool first_time)
        {
            iapp = robot_app;
            return true;
        }

        public bool Disconnect()
        {
            iapp = null;
            return true;
        }

        public void DoCommand(int cmd_id)
        {
            switch (cmd_id)
            {
                // Any id other than 1 or 2 matches no case, so the call does nothing.
                case 1:
                    RobotConnectionLink.RobotPrideZaClient client = RobotConnectionLink.RobotPrideZaClient.GetClient(iapp);
                    break;

                case 2:
                    RobotConnectionLink.RobotConnectionLinkClass obj = new RobotConnectionLink.RobotConnectionLinkClass();
                    obj.StartManagerBeam(iapp);
                    break;

            }            
        }
        public double GetExpectedVersion()
        {
            return 10d;
        }
        public int InstallCommands(RobotOM.RobotCmdList cmd_list)
        {
            // Each command's menu text comes from GetMenuText, using the same enum value as its
            // id.
            cmd_list.New((int)RobotConnectionLink.RobotPrideZaClient.MenuCommands.Model3D, RobotConnectionLink.RobotPrideZaClient.GetMenuText((int)RobotConnectionLink.RobotPrideZaClient.MenuCommands.Model3D));
            cmd_list.New((int)RobotConnectionLink.RobotPrideZaClient.MenuCommands.BeamCalculation, RobotConnectionLink.RobotPrideZaClient.GetMenuText((int)RobotConnectionLink.RobotPrideZaClient.MenuCommands.BeamCalculation));
            return cmd_list.Count;
        }

    }
}
