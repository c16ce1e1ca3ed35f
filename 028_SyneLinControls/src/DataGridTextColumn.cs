namespace SyneLin.Controls
{
	/// <summary>
	/// DataGridTextColumn control.
	/// </summary>
	public class DataGridTextColumn : System.Windows.Controls.DataGridTextColumn
	{
        /// <summary>
        /// Kept so the getter returns what was set; the header template is built from it only when
        /// it is non-empty.
        /// </summary>
        private string myToolTip;

		/// <summary>
		/// Initializes a new instance of the <see cref="DataGridTextColumn"/> class.
		/// </summary>
		public DataGridTextColumn() : base()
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
