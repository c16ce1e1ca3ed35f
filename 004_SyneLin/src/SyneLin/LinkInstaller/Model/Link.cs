namespace SyneLin.LinkInstaller.Model
{
  /// <summary>
  /// One link (add-in of an outside program) the installer offers: its texts (keys of the string
  /// table), its picture, the tool that checks its status and the one that installs it, or the
  /// page it is got from.
  /// </summary>
  public class Link
  {
    /// <summary>
    /// How a link is installed: by running its install tool, or from a web page.
    /// </summary>
    public enum InstallMethod
    {
      Command,
      URL,
    }

    public string ResID_Name { get; set; }

    public string ResID_Description { get; set; }

    public string ResID_HyperLinkDescription { get; set; }

    /// <summary>
    /// Picture file, relative to the installer's folder or absolute.
    /// </summary>
    public string Image { get; set; }

    public InstallMethod Install_Method { get; set; }

    /// <summary>
    /// Status tool (file name, looked up by NetFolderHelper); it gets its arguments followed by
    /// "LS APS" and prints [{Key,Value}] pairs.
    /// </summary>
    public string CheckStatusCommand { get; set; }

    public string CheckStatusCommandArgs { get; set; }

    /// <summary>
    /// Install tool (file name, looked up by NetFolderHelper).
    /// </summary>
    public string InstallCommand { get; set; }

    public string InstallCommandArgs { get; set; }

    /// <summary>
    /// Page of a link installed from the web.
    /// </summary>
    public string URL { get; set; }
  }
}
