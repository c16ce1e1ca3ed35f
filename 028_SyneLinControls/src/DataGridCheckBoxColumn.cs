namespace SyneLin.Controls
{
	/// <summary>
	/// DataGridCheckBoxColumn control.
	/// </summary>
	public class DataGridCheckBoxColumn : System.Windows.Controls.DataGridCheckBoxColumn
	{
        /// <summary>
        /// Kept so the getter returns what was set; the header template is built from it only when
        /// it is non-empty.
        /// </summary>
        private string myToolTip;

		/// <summary>
		/// Initializes a new instance of the <see cref="DataGridCheckBoxColumn"/> class.
		/// </summary>
		public DataGridCheckBoxColumn() : base()
		{ }


        /// <summary>
        /// Adds special tool tip to the Header
        /// </summary>
        /// <value>
        /// The tool tip.
        /// </value>
        public string ToolTip
        {
            get { return myToolTip; }
            set
            {
                myToolTip = value;
                // Empty or null keeps the previous header template, so clearing the tooltip does
                // not remove an earlier one.
                ControlUtil.UpdateToolTip(this, myToolTip);
            }
        }
    }
}
