using System.Windows;
using System.Windows.Media;
using GALVENO.GiCL2D;

namespace GALVENO.ControlLibraryWpf
{
	/// <summary>
	/// Class that enables zooming an area of the screen
	/// </summary>
	internal class ZoomWindowDrag : DragEngineRectangle
	{
		#region Constructors and destructors
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="pen"></param>
		public ZoomWindowDrag(Pen pen)
            :base(pen)
		{
            // Capture the mouse so the drag still ends when the button is released outside the
            // control.
            NeedCaptureMouse = true;
            EscBreak = true;
		}
		#endregion
		/// <summary>
		/// Finishing (executed at the end of drag)
        /// <param name="pt">last point</param>
        /// <param name="cancelled">Operation was canceled</param>
		/// </summary>
		public override void Finish(System.Windows.Point pt, bool cancelled)
		{
			// Let the base class end the drag first, even when cancelled, so the drag state is
			// closed before any zoom is applied.
			base.Finish(pt, cancelled);
			if (cancelled == false)
			{				
                // If not cancelled zoom into the rectangular coordinates 
				Rect r = new Rect(myOwner.TransToScaledScene(myStartPoint), myOwner.TransToScaledScene(pt));
				myOwner.ZoomRect((Rect2D)r);
			}
		}
        /// <summary>
        /// If the drag needs to do something when the mouse is not moving 
        /// (this "do something" must be quick - if it must wait by Sleep(XXX), then 
        /// waiting time will be inserted between two mouse actions...)
        /// </summary>
        /// <param name="start">true - first start, false - subsequent start</param>
        /// <returns>need wait function</returns>
        public override bool Sleep(bool start)
        {
            // Nothing to do while the mouse is idle, so no waiting is requested.
            return false;
        }
    }
}
