using System.Collections;
using System.Windows;
using System.Windows.Documents;

namespace GALVENO.UI.Common
{
	/// <summary>
	/// A section of a flow document that lists the items of ItemsSource: each item gets the content
	/// of ItemTemplate with the item as its data context, added to the element of the ItemsPanel's
	/// content marked with IsItemsHost (a table's row group, a section, a list ...), or to this
	/// section when there is no panel. Templates give flow content wrapped in a Fragment.
	/// </summary>
	public class ItemsContent : Section
	{
		public static readonly DependencyProperty ItemsSourceProperty =
			DependencyProperty.Register("ItemsSource", typeof(IEnumerable), typeof(ItemsContent), new PropertyMetadata(null, OnContentChanged));

		public static readonly DependencyProperty ItemTemplateProperty =
			DependencyProperty.Register("ItemTemplate", typeof(DataTemplate), typeof(ItemsContent), new PropertyMetadata(null, OnContentChanged));

		public static readonly DependencyProperty ItemsPanelProperty =
			DependencyProperty.Register("ItemsPanel", typeof(DataTemplate), typeof(ItemsContent), new PropertyMetadata(null, OnContentChanged));

		/// <summary>
		/// Marks the element of the ItemsPanel's content the items are added to.
		/// </summary>
		public static readonly DependencyProperty IsItemsHostProperty =
			DependencyProperty.RegisterAttached("IsItemsHost", typeof(bool), typeof(ItemsContent), new PropertyMetadata(false));

		public IEnumerable ItemsSource
		{
			get { return (IEnumerable)GetValue(ItemsSourceProperty); }
			set { SetValue(ItemsSourceProperty, value); }
		}

		public DataTemplate ItemTemplate
		{
			get { return (DataTemplate)GetValue(ItemTemplateProperty); }
			set { SetValue(ItemTemplateProperty, value); }
		}

		public DataTemplate ItemsPanel
		{
			get { return (DataTemplate)GetValue(ItemsPanelProperty); }
			set { SetValue(ItemsPanelProperty, value); }
		}

		public static bool GetIsItemsHost(DependencyObject element)
		{
			return (bool)element.GetValue(IsItemsHostProperty);
		}

		public static void SetIsItemsHost(DependencyObject element, bool value)
		{
			element.SetValue(IsItemsHostProperty, value);
		}

		private static void OnContentChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
		{
			((ItemsContent)d).GenerateContent();
		}

		/// <summary>
		/// Makes the section's blocks anew from the items and the templates.
		/// </summary>
		public void GenerateContent()
		{
			Blocks.Clear();
			if (ItemTemplate == null || ItemsSource == null)
			{
				return;
			}

			FrameworkContentElement host = null;
			foreach (object item in ItemsSource)
			{
				if (host == null)
				{
					if (ItemsPanel == null)
					{
						host = this;
					}
					else
					{
						FrameworkContentElement panel = LoadContent(ItemsPanel);
						if (!(panel is Block))
						{
							return;
						}

						Blocks.Add((Block)panel);
						host = FindItemsHost(panel) ?? this;
					}
				}

				FrameworkContentElement element = LoadContent(ItemTemplate);
				if (element == null)
				{
					continue;
				}

				element.DataContext = item;
				Add(host, element);
			}
		}

		private static FrameworkContentElement LoadContent(DataTemplate template)
		{
			object content = template.LoadContent();
			if (content is Fragment fragment)
			{
				return fragment.Content;
			}

			return content as FrameworkContentElement;
		}

		private static FrameworkContentElement FindItemsHost(DependencyObject element)
		{
			if (element is FrameworkContentElement contentElement && GetIsItemsHost(contentElement))
			{
				return contentElement;
			}

			foreach (object child in LogicalTreeHelper.GetChildren(element))
			{
				if (child is DependencyObject dependencyObject)
				{
					FrameworkContentElement host = FindItemsHost(dependencyObject);
					if (host != null)
					{
						return host;
					}
				}
			}

			return null;
		}

		private static void Add(FrameworkContentElement host, FrameworkContentElement element)
		{
			switch (host)
			{
				case TableRowGroup rowGroup when element is TableRow row:
					rowGroup.Rows.Add(row);
					break;
				case Table table when element is TableRowGroup group:
					table.RowGroups.Add(group);
					break;
				case Section section when element is Block block:
					section.Blocks.Add(block);
					break;
				case List list when element is ListItem listItem:
					list.ListItems.Add(listItem);
					break;
				case Paragraph paragraph when element is Inline inline:
					paragraph.Inlines.Add(inline);
					break;
				case Span span when element is Inline spanInline:
					span.Inlines.Add(spanInline);
					break;
			}
		}
	}
}
