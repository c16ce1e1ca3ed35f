/*
 * RadTreeView base class whose protected handlers are wired by subclasses or markup. Copy, delete
 * and the Delete key pass the item's DataContext to the overridable CopyItem or DeleteItem, whose
 * return value becomes e.Handled; the defaults return false. Collapse and expand handlers share
 * collapsedItems to block expansion of header-less items. FilterItemsByType hides child elements
 * whose Tag type differs from the element type of the DataContext. Handler exceptions are logged,
 * not rethrown.
 */
using Microsoft.Win32;
using System;
using System.Windows;
using System.Windows.Input;
using Telerik.Windows.Controls;
using System.Collections;
using System.Windows.Controls;
using System.Collections.Generic;

using GALVENO.UI.Common;
using PrideZa.Diagnostics;
using GALVENO.BasicTypes;

namespace SyneLin.Controls
{
	public class ModelItemsTreeView : RadTreeView 
	{
		private static IIdeaLogger ideaLogger = PrideZa.Diagnostics.IdeaDiagnostics.GetLogger("ws.gui.controls.modelitemstreeview");
		
		/// <summary>
		/// Keyed by the DataContext's runtime type, not the instance, so collapsing one item
		/// affects every item whose data has that type.
		/// </summary>
		private HashSet<Type> collapsedItems = new HashSet<Type>();
		public static void FilterItemsByType(ItemsControl itemsControl)
		{
			Type t=GetItemType(itemsControl.DataContext);
			if (t!=null)
			{
				foreach (FrameworkElement item in itemsControl.Items)
				{
					Type type=item.Tag as Type;
					// Elements without a Type in Tag keep their current visibility.
					if (type!=null) 
						item.Visibility=(type==t)?Visibility.Visible : Visibility.Collapsed;
				}
			}
		}

		/// <summary>
		/// Returning true marks the routed event handled; the default false lets it continue.
		/// </summary>
		virtual protected bool CopyItem (object item)
		{
			return false;
		}

		virtual protected bool DeleteItem (object item)
		{
			return false;
		}


		protected void OnCopyItem(object sender, Telerik.Windows.RadRoutedEventArgs e)
		{
			try
			{
				ideaLogger.LogInformation("Copy item selected");
				e.Handled = CopyItem((sender as FrameworkElement).DataContext);
			}
			catch (Exception ex)
			{
				ideaLogger.LogError("OnCopyItem failed", ex);
			}
		}


		protected void OnDeleteItem(object sender, Telerik.Windows.RadRoutedEventArgs e)
		{
			try
			{
				ideaLogger.LogInformation("Delete item selected");
				e.Handled = DeleteItem((sender as FrameworkElement).DataContext);
			}
			catch (Exception ex)
			{
				ideaLogger.LogError("OnDeleteItem failed", ex);
			}			
		}


		protected void OnPreviewExpanded(object sender, Telerik.Windows.RadRoutedEventArgs e)
		{
			RadTreeViewItem item = e.OriginalSource as RadTreeViewItem;
			var header = item?.Header;
			var ctx = item?.DataContext;
			// A header-less item whose data type was collapsed earlier has its expansion
			// cancelled.
			if (header == null && ctx != null && this.collapsedItems.Contains(ctx.GetType()))
			{
				e.Handled = true;
				return;
			}
			// Expanding an item that has a header lifts the block for its data type again.
			if (header != null && ctx != null && this.collapsedItems.Contains(ctx.GetType()))
			{
				this.collapsedItems.Remove(ctx.GetType());
			}
		}


		protected void OnPreviewCollapsed(object sender, Telerik.Windows.RadRoutedEventArgs e)
		{
			RadTreeViewItem item = e.OriginalSource as RadTreeViewItem;
			var header = item?.Header;
			var ctx = item?.DataContext;
			// Only items with a header record their type, so header-less items never start a
			// block.
			if (header != null && ctx != null)
			{
				this.collapsedItems.Add(ctx.GetType());
			}
		}

		protected void OnRadTreeViewItemKeyDown(object sender, System.Windows.Input.KeyEventArgs e)
		{
			try
			{
				ideaLogger.LogInformation($"Key {e.Key} pressed");
				if (e.Key == System.Windows.Input.Key.Delete)
				{
					var senderItem = sender as RadTreeViewItem;
					if (senderItem != null)
						e.Handled = DeleteItem((senderItem as FrameworkElement).DataContext);
				}
			}
			catch (Exception ex)
			{
				ideaLogger.LogError("OnRadTreeViewItemKeyDown failed", ex);
			}			
		}

		/// <summary>
		/// The first element's runtime type wins for a non-empty enumerable. An empty
		/// List&lt;int&gt; falls through to the generic argument int. A value that is neither
		/// enumerable with elements nor generic gives null, and FilterItemsByType then changes
		/// nothing.
		/// </summary>
		private static Type GetItemType(object viewModel)
		{
			IEnumerable en=viewModel as IEnumerable;
			if (en!=null)
			{
				IEnumerator it=en.GetEnumerator();
				if (it.MoveNext())
					return it.Current.GetType();
			}

			Type type=viewModel.GetType();
			if (type.IsGenericType)
			{
				Type [] args=type.GetGenericArguments();
				if (args.Length>0)
					return args[0];
			}
			return null;
		}

	}
}
