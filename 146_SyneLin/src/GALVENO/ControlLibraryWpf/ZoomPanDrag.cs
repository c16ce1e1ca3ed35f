/*
 * Previews a pan while dragging by shifting the canvas's render transform away from the matrix
 * saved at start. On release it passes the start and end points, converted with
 * TransToScaledScene, to the owner's ZoomPan. On cancel it puts the saved matrix back. Move and
 * Finish need Initialize and Start to run first.
 */
using System.Windows;
using System.Windows.Media;

namespace GALVENO.ControlLibraryWpf
{
  internal class ZoomPanDrag : IDragEngine
  {
    #region IDragEngine の実装/継承

    #region IDragEngine のメンバ

    public bool NeedCaptureMouse
    {
      get { return true; }
    }

    public bool EscBreak
    {
      get { return true; }
    }

    public DragClosedAction ClosedAction
    {
      get { return DragClosedAction.Not; }
    }

    void IDragEngine.Initialize(WpfPresenterScene2D owner, Point pt)
    {
      myOwner = owner;
      myStartPoint = pt;
    }

    void IDragEngine.Start()
    {
      myStartMatrix = myBlock.MyCanvas.RenderTransform.Value;
    }

    void IDragEngine.Move(Point pt)
    {
      // Matrix is a struct, so each Move translates a fresh copy by the total offset, e.g. start
      // (10,10) to (15,12) gives (5,2), not accumulating.
      var mat = myStartMatrix;
      mat.Translate(pt.X - myStartPoint.X, pt.Y - myStartPoint.Y);
      myBlock.MyCanvas.RenderTransform = new MatrixTransform(mat);
    }

    void IDragEngine.Finish(Point pt, bool cancelled)
    {
      if (cancelled == false)
      {
        var toEndPoint = myOwner.TransToScaledScene(pt);
        myOwner.ZoomPan(
          myOwner.TransToScaledScene(myStartPoint),
          toEndPoint);
      }
      else
      {
        myBlock.MyCanvas.RenderTransform = new MatrixTransform(myStartMatrix);
      }
    }

    bool IDragEngine.Sleep(bool start)
    {
      return false;
    }

    #endregion

    #endregion

    internal ZoomPanDrag(VisualInsertBlock2D blk)
    {
      myBlock = blk;
    }

    #region private メンバ変数

    private Point myStartPoint;
    private Matrix myStartMatrix;
    private VisualInsertBlock2D myBlock;
    private WpfPresenterScene2D myOwner;

    #endregion
  }
}
