using System.Collections.Generic;

namespace SyneLin.LinkInstaller.Model
{
  /// <summary>
  /// The links the installer shows.
  /// </summary>
  public class InstallerData
  {
    public List<Link> Links { get; set; } = new List<Link>();

    /// <summary>
    /// The links whose status and install tools ship with the project: the "Robot" add-in
    /// (SyneLin.TestLinkRobot checks it and registers it with /i:) and the TORTETRA link
    /// (SyneLin.TestLinkTORTETRA checks it).
    /// </summary>
    public static InstallerData CreateMockData()
    {
      var data = new InstallerData();
      data.Links.Add(new Link
      {
        ResID_Name = "Robot",
        ResID_Description = "RobotDescr",
        Image = "Robot.png",
        Install_Method = Link.InstallMethod.Command,
        CheckStatusCommand = "SyneLin.TestLinkRobot.exe",
        InstallCommand = "SyneLin.TestLinkRobot.exe",
        InstallCommandArgs = "/i:",
      });
      data.Links.Add(new Link
      {
        ResID_Name = "TORTETRAEngineer",
        ResID_Description = "TORTETRAEngineerDescr",
        Image = "TORTETRA.png",
        Install_Method = Link.InstallMethod.Command,
        CheckStatusCommand = "SyneLin.TestLinkTORTETRA.exe",
      });
      return data;
    }
  }
}
