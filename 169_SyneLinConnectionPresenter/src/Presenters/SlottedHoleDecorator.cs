/*
 * Wraps a PlatePresenter so the plate is drawn with its slotted holes cut out. PrepareDrawEntity
 * flattens the plate outline into the plate's LCS and adds a rotated oval clip for each slotted
 * fastener in grids whose first connected plate is this plate. It subtracts those ovals, puts the
 * clipped region on the plate model temporarily, and lets the wrapped presenter draw it. The
 * original geometry is then restored. DataElement and the associated entities pass straight
 * through to the wrapped presenter.
 */
using GALVENO.DataModel;
using GALVENO.Geometry2D;
using GALVENO.Geometry3D;
using GALVENO.GraphlorlaNex;
using CI.Presenter;
using SyneLin.Connections.Commands;
using SyneLin.Connections.Model;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Media;

namespace SyneLin.ConnectionPresenter.Presenters
{
    public class SlottedHoleDecorator : IPresenter
    {
        IEnumerable<IFastenerGrid> myFasteners;
        PlatePresenter myPlatePresenter;

        public SlottedHoleDecorator(PlatePresenter platePresenter, List<IFastenerGrid> fasteners)
        {
            myFasteners = fasteners;
            myPlatePresenter = platePresenter;
        }
        public IModelItem DataElement { get => myPlatePresenter.DataElement; set => myPlatePresenter.DataElement = value; }

        public IDrawEntity PrepareDrawEntity()
        {
            // This is a direct cast, so a data element that is not an IPlate throws
            // InvalidCastException here.
            var myDataElement = (IPlate)myPlatePresenter.DataElement;

            // The original geometry is kept so it can be put back after drawing.
            IRegion3D plateGeometry = myDataElement.Geometry;
            ClipperController clipperController = new ClipperController();

            var pGeometry2D = GeometryTools.ConvertTo2D(myDataElement.Geometry, myDataElement.LCS);
            clipperController.Add(pGeometry2D, ClipperLib.PolyType.ptSubject);
            bool painted = false;

            foreach (var pFastenerGrid in myFasteners)
            {
                // Only the first connected part's plate is compared, by UniqueId. First throws if
                // ConnectedParts is empty.
                if (pFastenerGrid.ConnectedParts.First().Plate.UniqueId == myDataElement.UniqueId)
                {
                    foreach (var fast in pFastenerGrid.Fasteners)
                    {
                        // Only fasteners with SizeFactor above 1 get a slot; round holes are left
                        // as the plate presenter draws them.
                        if (fast.Properties.SizeFactor > 1)
                        {
                            // The fastener's position in the grid plane goes to global coordinates
                            // and then into the plate LCS. Its local X and Y become the slot
                            // centre.
                            var global = pFastenerGrid.LCS.TransformToGCS(new Point3D(fast.PositionInGrid.X, fast.PositionInGrid.Y, 0));
                            var fastlocal = myDataElement.LCS.TransformToLCS(global);
                            // The first argument is (SizeFactor − 1) × BoreHole. For example,
                            // SizeFactor 2 and bore 20 give 20, with 20 as the second argument.
                            var oval = new ShapeOval(fast.Properties.SizeFactor * fast.Properties.BoreHole - fast.Properties.BoreHole, fast.Properties.BoreHole, true);
                            System.Windows.Media.Matrix rotmatr = new Matrix();
                            // SlottedHoleAngle is in radians and WPF Matrix.Rotate takes degrees,
                            // so π/2 becomes 90.
                            rotmatr.Rotate(fast.Properties.SlottedHoleAngle / Math.PI * 180);
                            System.Windows.Media.Matrix translmatr = new Matrix();
                            translmatr.Translate(fastlocal.X, fastlocal.Y);
                            // The oval is rotated about the origin first and translated
                            // afterwards; reversing the order would also rotate the slot's
                            // position.
                            var oval1 = Region2DTransform.Transform(oval, ref rotmatr);
                            oval1 = Region2DTransform.Transform(oval1, ref translmatr);
                          
                            clipperController.Add(oval1, ClipperLib.PolyType.ptClip);
                            painted = true;
                        }
                    }
                }
            }
            if (painted)
            {
                // Only the first resulting region and its openings are used. If the difference is
                // empty, an empty Region3D is set on the plate.
                var clippedRegions = clipperController.Difference().ToArray();
                Region3D clippedGeometry = new Region3D();
                var firstRegion = clippedRegions.FirstOrDefault();
                if (firstRegion != null)
                {
                    clippedGeometry.Outline = GeometryTools.ConvertTo3D(firstRegion.Outline, myDataElement.LCS);
                    foreach (var opening in firstRegion.Openings)
                    {
                        clippedGeometry.AddOpening(GeometryTools.ConvertTo3D(opening, myDataElement.LCS));
                    }
                }

                myDataElement.ResetGeometry(clippedGeometry);
                // The plate is assigned back so the wrapped presenter reads the clipped geometry.
                myPlatePresenter.DataElement = myDataElement as IModelItem;
            }

            var drawEntity = myPlatePresenter.PrepareDrawEntity();
            // The geometry is reset on the shared plate model itself, so it must be restored here
            // once drawing has finished.
            myDataElement.ResetGeometry(plateGeometry);
            return drawEntity;
        }

        public IList<IDrawEntity> PrepareAssociatedDrawEntities()
        {
            return myPlatePresenter.PrepareAssociatedDrawEntities();
        }
    }
}
