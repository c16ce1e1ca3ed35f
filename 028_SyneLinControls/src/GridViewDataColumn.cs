using Telerik.Windows.Controls.GridView;

namespace SyneLin.Controls
{
  /// <summary>
  /// Created to support more flexible settings column layout. For example ToolTip contnet,...
  /// </summary>
  public class GridViewDataColumn : Telerik.Windows.Controls.GridViewDataColumn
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
    public GridViewDataColumn()
    {
      // These triggers match those set in TelerikHelpers, so a single click, F2 or typing starts
      // editing.
      this.EditTriggers = GridViewEditTriggers.CurrentCellClick
                          | GridViewEditTriggers.F2
                          | GridViewEditTriggers.TextInput;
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
