/*
 * Vertical counterpart of the side-by-side layout, stacking two controls in LayoutRoot or showing
 * one control alone as Content. Through ITable1x2 the arguments are swapped, so the master goes to
 * the bottom row and the slave to the top. A null top means single mode, with the bottom control
 * filling the whole control. Release detaches everything.
 */
using System.Windows;
using System.Windows.Controls;


namespace SyneLin.Controls
{
	/// <summary>
	/// Interaction logic for Table1x2V.xaml
	/// </summary>
	public partial class Table1x2V : ITable1x2
	{
		public Table1x2V()
		{
			this.InitializeComponent();
		}

        #region ITable1x2 implementation

        public bool IsTwo
        {
            get;set;
        }

        public void Release()
        {
            this.topRow.Content = null;
            this.bottomRow.Content = null;
            this.Content = null;
        }


        /// <summary>
        /// ITable1x2.SetContent(a, b) places b on top and a at the bottom; with b null, a is shown
        /// alone.
        /// </summary>
        void ITable1x2.SetContent(Control master, Control slave)
        {
            SetContent(slave, master);
        }

        public void SetContent(Control top, Control bottom)
        {
            if (top != null)
            {
                if (Content == this.LayoutRoot
                    && this.topRow.Content == top
                     && this.bottomRow.Content == bottom)
                    return;

                top.Name = "twoRowTopContentControl";
                bottom.Name = "twoRowBottomContentControl";
                if (Content != this.LayoutRoot)
                    Content = this.LayoutRoot;
                this.topRow.Content = top;
                this.bottomRow.Content = bottom;
                IsTwo = true;
            }
            else
            {
                if (this.Content == bottom)
                    return;
                bottom.Name = "oneRowContentControl";
                // The bottom slot is emptied first, because the control may still sit there and a
                // WPF element cannot have two parents.
                this.bottomRow.Content = null;
                this.Content = bottom;
                IsTwo = false;
            }
        }
        #endregion
    }
}
