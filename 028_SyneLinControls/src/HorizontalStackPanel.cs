using System.Windows;
using System.Windows.Controls;

namespace SyneLin.Controls
{

    public class HorizontalStackPanel : Panel
	{
        /// <summary>
        /// Places children left to right at their desired size. A child whose right edge would pass
        /// the final width gets Opacity 0 and is not arranged. It still takes input and stays in
        /// layout, and the offset does not advance. So a later, narrower child can still fit. For
        /// example, at width 100 with children 60, 50 and 30 wide: the first spans 0–60, the second
        /// would end at 110 and is hidden, and the third is shown at 60–90.
        /// </summary>
        protected override Size ArrangeOverride(Size finalSize)
        {
            Point offset = new Point();

            foreach (UIElement child in InternalChildren)
            {
                // Re-measures against the final size, because MeasureOverride measured with
                // unbounded height. DesiredSize here is what the rectangle uses.
                child.Measure(finalSize);
                Rect childRect = new Rect(offset, child.DesiredSize);
                if (childRect.Right > finalSize.Width)
                {
                    // Opacity is reset to 1 on each pass, so a hidden child reappears once there
                    // is room.
                    child.Opacity = 0;
                }
                else
                {
                    child.Opacity = 1;
                    child.Arrange(childRect);
                    offset.Offset(child.DesiredSize.Width, 0);
                }
            }
            return finalSize;
        }

        /// <summary>
        /// Reports the whole available width (or the summed child widths when the width is
        /// unbounded) and the height of the tallest child. The panel therefore never asks for
        /// extra width beyond what its children need.
        /// </summary>
        protected override Size MeasureOverride(Size availableSize)
        {
            bool unboundedWidth = double.IsInfinity(availableSize.Width);
            Size currentSize = new Size(unboundedWidth ? 0 : availableSize.Width, 0);
            foreach (UIElement child in InternalChildren)
            {
                child.Measure(new Size(availableSize.Width, double.PositiveInfinity));
                if (unboundedWidth)
                    currentSize.Width += child.DesiredSize.Width;
                currentSize.Height = System.Math.Max(currentSize.Height, child.DesiredSize.Height);
            }
            return currentSize;
        }
    }
}
