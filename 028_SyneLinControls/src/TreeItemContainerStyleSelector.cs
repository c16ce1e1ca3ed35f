/*
 * Picks the tree container style: GroupStyle for any enumerable item or any instance of GroupType
 * or its subclasses, ItemStyle for everything else.
 */
using Microsoft.Win32;
using System;
using System.Windows;
using Telerik.Windows.Controls;
using System.Collections;
using System.Windows.Controls;
using System.Collections.Generic;

using GALVENO.UI.Common;

namespace SyneLin.Controls
{
	public class TreeItemContainerStyleSelector : StyleSelector
	{
		public Style GroupStyle { get; set; }
		public Style ItemStyle { get; set; }

		public Type GroupType { get; set; }

		public override Style SelectStyle(object item, DependencyObject container)
		{
			// A string counts as IEnumerable, so string items get GroupStyle too.
			if (item is IEnumerable || (GroupType!=null && GroupType.IsAssignableFrom(item.GetType())))
				return GroupStyle;
			return ItemStyle;
		}
	}
}
