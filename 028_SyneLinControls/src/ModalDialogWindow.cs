/*
 * MetroDialogWindow counterpart of the RadWindow dialog, always shown modally and never resizable.
 * It makes itself MessageDialog.DefaultOwner when constructed and hands that role back to its
 * Owner on Unloaded. OnClosed raises OnResult after the base close. Setting a non-null
 * DialogResult closes the window.
 */
using GALVENO.UI.Common.Dialogs.Metro;
using Telerik.Windows.Controls;
using System;
using System.Windows;
using System.Windows.Controls;

namespace SyneLin.Controls
{
	public class ModalDialogWindow : MetroDialogWindow 
	{
    
		
		public event ModalDialogBaseResult OnResult ;
		public ModalDialogWindow ()
		{

			Loaded += new RoutedEventHandler((s,t) => { OnLoaded(); });

			Unloaded += new RoutedEventHandler((s,t) => { MessageDialog.DefaultOwner = Owner; }); 

			WindowStartupLocation = WindowStartupLocation.CenterOwner;
			this.ResizeMode = ResizeMode.NoResize;
			MessageDialog.DefaultOwner = this;
		}

		/// <summary>
		/// Override point that subclasses use to run code once the Loaded event fires.
		/// </summary>
		protected virtual void OnLoaded()
		{
		}

		protected override void OnClosed(EventArgs e)
		{
			base.OnClosed(e);

			if (OnResult != null)
				OnResult(this, DialogResult);
		}

		void ModalDialogWindow_Closed(object sender, WindowClosedEventArgs e)
		{
			if (OnResult != null)
				OnResult(this, DialogResult);
		}


		public new void Show()
		{
			ShowDialog();
		}

		new public bool? DialogResult
		{
			get
			{
				return base.DialogResult;
			}

			set
			{
				base.DialogResult = value;
				if (value.HasValue)
					Close();
			}
		}
	}

}
