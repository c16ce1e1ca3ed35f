using System;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using Telerik.Windows.Controls.GridView;
using WF = System.Windows.Forms;

namespace SyneLin.Controls
{
  /// <summary>
  /// A version of <see cref="WindowsFormsHost"/> which makes it properly
  /// work when placed inside a <see cref="GridViewScrollViewer"/> or similar
  /// scroll viewer.
  /// </summary>
  /// <remarks>
  /// This control does not currently support the scrolling viewport, but
  /// it probably could be implemented if there is demand.
  /// </remarks>
  public class GridViewScrollableWindowsFormsHost : WF.Integration.WindowsFormsHost
  {
    /// <summary>
    /// The hosted HWND draws above WPF content, so its window region must be clipped to the visible
    /// part of the scroll viewer.
    /// </summary>
    private GridViewScrollViewer _scrollViewer;
    private bool _disposed;

    public GridViewScrollableWindowsFormsHost()
    {
    }

    // Win32 functions to clip the window area.
    [DllImport("GDI32.DLL")]
    private static extern IntPtr CreateRectRgn(int x1, int y1, int x2, int y2);

    [DllImport("User32.dll", SetLastError = true)]
    private static extern int SetWindowRgn(IntPtr hWnd, IntPtr hRgn, bool bRedraw);

    protected override void Dispose(bool bDisposing)
    {
      if (bDisposing)
      {
        try
        {
          // Guards against unhooking the scroll handler and disposing the child twice when Dispose
          // runs again.
          if (!_disposed)
          {
            if (_scrollViewer != null)
            {
              _scrollViewer.ScrollChanged -= ScrollHandler;
            }

            if (base.Child != null)
            {
              base.Child.Dispose();
            }

            base.Child = null;
          }

          _disposed = true;
        }
        finally
        {
          // Runs in finally so the base host is disposed even if disposing the child throws.
          base.Dispose(bDisposing);
        }
      }
    }

    /// <summary>
    /// The last region applied, initialized to -1 so the first scroll always sets a region.
    /// </summary>
    private int _topLeftX = -1;
    private int _topLeftY = -1;
    private int _bottomRightX = -1;
    private int _bottomRightY = -1;

    /// <summary>
    /// Registers a <see cref="GridViewScrollViewer"/> control which will act as
    /// this host's enclosing scrolling viewport. This is required for
    /// <see cref="GridViewScrollableWindowsFormsHost"/> to work properly.
    /// </summary>
    /// <param name="scrollViewer">
    /// The <see cref="GridViewScrollViewer"/> which encloses this
    /// <see cref="GridViewScrollableWindowsFormsHost"/>.
    /// </param>
    /// <remarks>
    /// If the <see cref="GridViewScrollViewer"/> is changed in the visual
    /// tree after it is registered, <see cref="UnregisterScrollViewer"/>
    /// should be called to unregister the old one, and
    /// <see cref="RegisterScrollViewer"/> should be called to register any
    /// new one.
    /// </remarks>
    public void RegisterScrollViewer(GridViewScrollViewer scrollViewer)
    {
      if (scrollViewer == null)
      {
        // The reported parameter name is spelled "scollViewer", so exception messages show that
        // spelling.
        throw new ArgumentNullException("scollViewer");
      }

      if (_scrollViewer != null)
      {
        // Only one viewer is tracked at a time; the previous one is unhooked before the new one is
        // hooked.
        UnregisterScrollViewer(_scrollViewer);
      }

      scrollViewer.ScrollChanged += ScrollHandler;
      this._scrollViewer = scrollViewer;
      // Hooked on each registration and removed on unregister, so the handler is attached at most
      // once per pairing.
      this.GotFocus += ScrollableWindowsFormsHost_GotFocus;
    }

    /// <summary>
    /// Deregisters a <see cref="GridViewScrollViewer"/> control which is the
    /// scrollviewer for this host. This method should be called if the visual
    /// tree is changed after this <see cref="GridViewScrollableWindowsFormsHost"/>
    /// has been added or before it is removed.
    /// </summary>
    /// <param name="scrollViewer">
    /// The <see cref="GridViewScrollViewer"/> which recently encloses this
    /// <see cref="GridViewScrollableWindowsFormsHost"/> or did so in the past
    /// and then was removed from the visual tree.
    /// </param>
    public void UnregisterScrollViewer(GridViewScrollViewer scrollViewer)
    {
      if (scrollViewer == null)
      {
        throw new ArgumentNullException("scollViewer");
      }

      scrollViewer.ScrollChanged -= ScrollHandler;
      this.GotFocus -= ScrollableWindowsFormsHost_GotFocus;
      this._scrollViewer = null;
    }

    private void ScrollHandler(object sender, ScrollChangedEventArgs ea)
    {
      // HACK: hard to figure out if this scroll event
      // originated from the base class or not... so just
      // recompute window regions on every single scrollevent.

      var hwndSource = PresentationSource.FromVisual(this);
      if (hwndSource == null)
      {
        return;
      }

      // Find out what the DPI scaling factor is.
      var scalingFactor = hwndSource.CompositionTarget.TransformToDevice.M11;

      var topmostElement = hwndSource.RootVisual;
      if (topmostElement == null)
      {
        return;
      }

      var scrollViewer = (GridViewScrollViewer)sender;
      if (!scrollViewer.IsDescendantOf(topmostElement))
      {
        return;
      }

      var scrollViewerXfrm = scrollViewer.TransformToAncestor(topmostElement);
      var headerRowHeight = 0d;
      if (scrollViewer.HeaderRow != null)
      {
        headerRowHeight = scrollViewer.HeaderRow.DesiredSize.Height;
      }
      
      // Starts below the header row so the hosted content is also clipped where the header covers
      // it.
      var scrollViewerBounds = scrollViewerXfrm.TransformBounds(new Rect(0, headerRowHeight, scrollViewer.ViewportWidth, scrollViewer.ViewportHeight));

      var thisXfrmed = this.TransformToAncestor(topmostElement);
      var thisBounds = thisXfrmed.TransformBounds(new Rect(this.Padding.Left, this.Padding.Top, this.RenderSize.Width, this.RenderSize.Height));

      var intersection = Rect.Intersect(scrollViewerBounds, thisBounds);

      // Setting to 0,0,0,0 causes the region setting to fail, so we zero it out instead.
      // Not sure exactly why, since area is zero either way...
      var TopLeftX = 0;
      var TopLeftY = 0;
      var BottomRightX = 0;
      var BottomRightY = 0;
      // Coordinates are relative to the host's own top-left, in device pixels, since SetWindowRgn
      // takes window coordinates. Example: at 100 percent scaling, a host at y=100 with the
      // viewport starting at y=130 gives TopLeftY=30.
      if (intersection != Rect.Empty)
      {
        TopLeftX = (int)((intersection.TopLeft.X - thisBounds.TopLeft.X) * scalingFactor);
        TopLeftY = (int)((intersection.TopLeft.Y - thisBounds.TopLeft.Y) * scalingFactor);
        BottomRightX = (int)((intersection.BottomRight.X - thisBounds.TopLeft.X) * scalingFactor);
        BottomRightY = (int)((intersection.BottomRight.Y - thisBounds.TopLeft.Y) * scalingFactor);
      }


      // Only set region when it is different. Avoids possible
      // flicker problems and reduces overhead.
      if (_topLeftX != TopLeftX || _topLeftY != TopLeftY || _bottomRightX != BottomRightX || _bottomRightY != BottomRightY)
      {
        _topLeftX = TopLeftX;
        _topLeftY = TopLeftY;
        _bottomRightX = BottomRightX;
        _bottomRightY = BottomRightY;

        // Setting the clipping region on the borders does
        // not seem to work, maybe because the host stuff
        // expands the windows out if the border style
        // is set incorrectly.
        System.IntPtr np = CreateRectRgn(_topLeftX, _topLeftY, _bottomRightX, _bottomRightY);
        // The system takes ownership of the region after this call, so it is not deleted here.
        SetWindowRgn(this.Handle, np, true);
      }

    }

    private void ScrollableWindowsFormsHost_GotFocus(object sender, RoutedEventArgs e)
    {
      var thisBounds = this.TransformToAncestor(_scrollViewer).TransformBounds(new Rect(this.Padding.Left, this.Padding.Top, this.RenderSize.Width, this.RenderSize.Height));

      // On focus the grid scrolls just far enough to bring the host's bottom edge into view.
      if (thisBounds.Bottom > _scrollViewer.ViewportHeight)
      {
        _scrollViewer.ScrollToVerticalOffset(thisBounds.Bottom - _scrollViewer.ViewportHeight + _scrollViewer.VerticalOffset);
      }

    }

    public static GridViewScrollViewer FindParentGridViewScrollViewer(DependencyObject visualTreeNode)
    {
      DependencyObject parent = visualTreeNode;

      while (parent != null)
      {
        GridViewScrollViewer gridViewScrollViewer = parent as GridViewScrollViewer;
        if (gridViewScrollViewer != null)
        {
          return gridViewScrollViewer;
        }

        // Walks visual parents, falling back to logical parents for non-visual nodes, so a
        // templated viewer is found too; the result is null if none is an ancestor.
        parent = parent is Visual ? VisualTreeHelper.GetParent(parent) : LogicalTreeHelper.GetParent(parent);
      }

      return null;
    }

  }
}
