namespace SyneLin.Controls
{
  /// <summary>
  /// Created to support more flexible settings column layout. For example ToolTip contnet,...
  /// </summary>
  public class GridViewColumn : Telerik.Windows.Controls.GridViewColumn
  {
    #region Private variables

    /// <summary>
    /// ToolTip
    /// </summary>
    private string myToolTip;

    #endregion

    /// <summary>
    /// Initializes a new instance 
    /// default setting for dataGrid
    /// </summary>
    public GridViewColumn()
    {
    }

    #region Properties

    public string ToolTipText
    {
      get
      {
        return myToolTip;
      }

      set
      {
        myToolTip = value;
        // The tooltip is applied on every set, so reassigning the text replaces the previous
        // tooltip.
        ControlUtil.UpdateToolTip(this, myToolTip);
      }
    }

    #endregion
  }
}
