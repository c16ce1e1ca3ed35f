/*
 * Builds tooltip visuals for grid column headers and plain elements, plus a helper that makes a
 * fixed-size image. TooltipTemplate parses a bold header template whose tooltip is a wrapping text
 * block. Both UpdateToolTip overloads install that template: as the header template of a standard
 * DataGrid column, or inside a header-cell style on a Telerik column.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Imaging;
using System.Windows.Markup;
using Telerik.Windows.Controls.GridView;
using Telerik.Windows.Controls;

namespace SyneLin.Controls
{
	/// <summary>
	/// Helper class for control management.
	/// </summary>
	public static class ControlUtil
	{
        /// <summary>
        /// Tooltip template builder.
        /// </summary>
        public static DataTemplate TooltipTemplate(string tooltip)
        {            
            // The tooltip is XML-escaped before it goes into the markup, so quotes, ampersands and
            // angle brackets become entities instead of breaking the attribute; for example a<"b"
            // is written as a&lt;&quot;b&quot; and still displays as a<"b".
            DataTemplate headingTemplate = (DataTemplate)XamlReader.Parse(
            @"<DataTemplate xmlns=""http://schemas.microsoft.com/winfx/2006/xaml/presentation"">
						<TextBlock Text=""{Binding}"" FontWeight=""Bold"">
							<ToolTipService.ToolTip>
								<TextBlock TextWrapping=""Wrap"" Width=""Auto"" MaxWidth=""320"" Text=""" + System.Security.SecurityElement.Escape(tooltip) + @"""/>
							</ToolTipService.ToolTip>
						</TextBlock> 
					</DataTemplate>");

            return headingTemplate;
        }

        /// <summary>
        /// Updates tooltip on <see cref="DataGridColumn"/>.
        /// </summary>
        /// <param name="column">The column.</param>
        /// <param name="toolTip">Tooltip</param>
        public static void UpdateToolTip(DataGridColumn column, string toolTip)
        {            
            // A null or empty tooltip leaves whatever header template the column already has.
            if (!string.IsNullOrEmpty(toolTip))
			{
				column.HeaderTemplate = TooltipTemplate(toolTip);
			}            
        }

        /// <summary>
        /// Updates tooltip on <see cref="GridViewColumn"/>.
        /// </summary>
        /// <param name="column">The column.</param>
        /// <param name="toolTip">Tooltip</param>
        public static void UpdateToolTip(Telerik.Windows.Controls.GridViewColumn column, string toolTip)
        {            
            if (!string.IsNullOrEmpty(toolTip))
            {
				// style
				Style style = new Style(typeof(GridViewHeaderCell));
				// The template is set as the header cell's ContentTemplate, and the new style
				// replaces any HeaderCellStyle the column had.
				style.Setters.Add(new Setter(ContentControl.ContentTemplateProperty, TooltipTemplate(toolTip)));
				column.HeaderCellStyle = style;
			}
        }

		/// <summary>
		/// Replaces any existing tooltip on the element with a wrapping text block; the default
		/// width of 320 matches the MaxWidth used in TooltipTemplate.
		/// </summary>
		public static void SetToolTipWrapping(DependencyObject element, string text, double width = 320)
		{
			TextBlock tooltip = new TextBlock();
			tooltip.TextWrapping = TextWrapping.Wrap;
			tooltip.MaxWidth = width;
			tooltip.Text = text;

			ToolTipService.SetToolTip(element, tooltip);
		}

        /// <summary>
        /// Create BitmapImage
        /// </summary>        
        public static Image CreateBitmapImage(Uri uri, double width, double height)
        {
            return new Image { Width = width, Height = height, Source = new BitmapImage(uri) };
        }
    }
}
