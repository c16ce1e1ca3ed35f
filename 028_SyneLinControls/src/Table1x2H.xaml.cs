/*
 * Layout control implementing ITable1x2 that shows either two controls side by side inside
 * LayoutRoot or a single control as its whole Content. SetContent chooses the mode by whether
 * right is null. It returns early when the same controls are already shown, renames the hosted
 * controls to suit the mode, and records the mode in IsTwo. Release detaches every hosted control.
 */
using System.Windows;
using System.Windows.Controls;


namespace SyneLin.Controls
{
	/// <summary>
	/// Interaction logic for Table1x2H.xaml
	/// </summary>
	public partial class Table1x2H : ITable1x2
	{
		public Table1x2H()
		{
			this.InitializeComponent();
		}
        #region ITable1x2 implementation
        public bool IsTwo
        {
            get; set;
        }

        public void Release()
        {
            this.leftRow.Content = null;
            this.rightRow.Content = null;
            this.Content = null;
        }

        public void SetContent(Control left, Control right)
        {
            if (right != null)
            {
                if (Content == this.LayoutRoot
                    && this.leftRow.Content == left
                    && this.rightRow.Content == right)
                    return;
                left.Name = "twoColLeftContentControl";
                right.Name = "twoColRightContentControl";
                // LayoutRoot is put back only after single mode had replaced it with a control.
                if (Content != this.LayoutRoot)
                    Content = this.LayoutRoot;
                this.leftRow.Content = left;
                this.rightRow.Content = right;
                IsTwo = true;
            }
            else
            {
                if (this.Content == left)
                    return;
                left.Name = "oneColContentControl";
                // The left slot is emptied before the control becomes Content, because a WPF
                // element can have only one parent.
                this.leftRow.Content = null;
                this.Content = left;
                IsTwo = false;
            }
        }

        #endregion

    }
}
