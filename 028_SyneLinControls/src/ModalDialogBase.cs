/*
 * Telerik RadWindow base that always opens modally. While it is open, it stands in as
 * MessageDialog.DefaultOwner for later dialogs. Its constructor takes the previous DefaultOwner as
 * its own owner, and Closed restores it before raising OnResult with the final DialogResult.
 * Nested dialogs therefore unwind like a stack.
 */
using Telerik.Windows.Controls;
using System;
using System.Windows;
using System.Windows.Controls;

namespace SyneLin.Controls
{
	public class ModalDialogBase : RadWindow 
	{
    
		
		public event ModalDialogBaseResult OnResult ;
		public ModalDialogBase()
		{

			Closed += new EventHandler<WindowClosedEventArgs>(ModalDialogBase_Closed);
			WindowStartupLocation = WindowStartupLocation.CenterOwner;

			this.Loaded += (s, t) =>
			{

			};
			this.Unloaded += (s, t) =>
			{
};
			base.Owner = MessageDialog.DefaultOwner;
			MessageDialog.DefaultOwner = this;
		}



		private void ModalDialogBase_Closed(object sender, WindowClosedEventArgs e)
		{
            MessageDialog.DefaultOwner = Owner;
            if (OnResult != null)
				OnResult (this,DialogResult);
		}

		public new void Show ()
		{
			ShowDialog ();
		}

		new public ContentControl Owner 
		{
			get{ return base.Owner;}
			// The setter is empty, so the owner fixed in the constructor cannot be replaced.
			set{}
		}

		new public string Title{ get{ return Header as string;} set{ Header = value; } }
	
	
		new public bool? DialogResult 
		{
			get 
			{ 
				return base.DialogResult; 
			}

		set
		{
				base.DialogResult = value;
				// Only a non-null result closes the window; assigning null just clears the stored
				// result.
				if (value.HasValue)
					Close();
		}

	}
	}
}
