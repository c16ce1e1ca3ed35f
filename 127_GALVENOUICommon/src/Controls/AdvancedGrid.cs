/*
 * Extends SimpleGrid so that cells listed in InvisibleCells get a blank placeholder instead of
 * their normal element. Assigning a new InvisibleCells list runs the change callback, which calls
 * the base grid's UpdateGridContent. Changing the existing list in place does not fire the
 * callback, so a new list must be assigned.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace GALVENO.UI.Common.Controls
{
	public class AdvancedGrid : SimpleGrid
	{
		public static readonly DependencyProperty InvisibleCellsProperty = DependencyProperty.Register("InvisibleCells", typeof(List<CellRef>), typeof(AdvancedGrid), new UIPropertyMetadata(null, InvisibleCellsChanged));

		public AdvancedGrid()
		{
			DefaultStyleKey = typeof(AdvancedGrid);
		}

		public List<CellRef> InvisibleCells
		{
			get { return (List<CellRef>)GetValue(InvisibleCellsProperty); }
			set { SetValue(InvisibleCellsProperty, value); }
		}

		public static readonly DependencyProperty HeaderProperty = DependencyProperty.Register("Header", typeof(Object), typeof(AdvancedGrid));

		public Object Header
		{
			get { return GetValue(HeaderProperty); }

			set { SetValue(HeaderProperty, value); }
		}

		protected override UIElement CreateElement(CellRef cell, object item = null)
		{
			if (IsCellInvisible(cell))
			{
				// A transparent TextBlock still fills the cell slot, so the cell's space stays in
				// the grid even though nothing shows.
				TextBlock textBlock = new TextBlock();
				textBlock.Margin = new System.Windows.Thickness(0, 0, 0, 0);
				textBlock.Foreground = Brushes.Transparent;
				return textBlock;
			}

			return base.CreateElement(cell, item);
		}

		bool IsCellInvisible(CellRef cell)
		{
			if (InvisibleCells != null)
			{
				// CellRef is a struct without its own Equals, so Contains compares by field
				// values: any entry with the same row and column matches.
				if (InvisibleCells.Contains(cell))
					return true;
			}

			return false;

		}

		private static void InvisibleCellsChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
		{
			((AdvancedGrid)d).OnInvisibleChanged();
		}

		private void OnInvisibleChanged()
		{
			this.UpdateGridContent();
		}
	}
}
