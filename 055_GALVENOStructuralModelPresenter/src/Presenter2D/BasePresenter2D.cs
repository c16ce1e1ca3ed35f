using System;
using System.Linq;

using System.Windows.Media;
using System.Windows;

using GALVENO.GiCL2D;
using GALVENO.SceneDrw2D;
using GALVENO.Geometry2D;
using GALVENO.StructModel;
using GALVENO.StructModel.Loading;
using GALVENO.StructModel.Structure;
using GALVENO.Geometry3D;

namespace GALVENO.StructuralModelPresenter.Presenter2D {
    /// <summary>
    /// Base for 2D presenters: holds the geometry-to-drawing transform and an optional pen that
    /// falls back to the scene default.
    /// </summary>
    public abstract class BasePresenter2D : ItemBase {

        /// <summary>
        /// Default Constructor
        /// </summary>
        public BasePresenter2D() {
            // The default Matrix is the identity, so geometry coordinates are drawn unchanged.
            Matrix = new System.Windows.Media.Matrix();
            Pen = null;
        }

        /// <summary>
        /// Initializing Constructor
        /// </summary>
        /// <param name="matrix">Builds the transformation matrix between original(geometry) and 2D(draw) coordinate system.</param>
        /// <param name="pen">The used pen for drawing.</param>
        public BasePresenter2D(System.Windows.Media.Matrix matrix, Scene2D.Pen pen) {
            Matrix = matrix;
            Pen = pen;
        }

        /// <summary>
        /// Returns or sets the transformation matrix between original(geometry) and 2D(draw) coordinate system.
        /// </summary>
        public System.Windows.Media.Matrix Matrix {
            get;
            set;
        }

        /// <summary>
        /// Returns or sets the used pen for drawing.
        /// </summary>
        public Scene2D.Pen Pen {
            get;
            set;
        }

        /// <summary>
        /// Returns true if the pen is defined and it is dependt to the output. Returns also the result from the default pen.
        /// </summary>
        /// <param name="context">Drawing Context.</param>
        /// <param name="flags">Flags for InOutputDepended test specification.</param>
        /// <returns></returns>
        public override bool IsDependToOutput(ISceneDC context, Scene2D.DependtToOutputFlags flags) {
            // With no pen of its own, the answer comes from the context's default pen, which is
            // what drawing falls back to as well.
            if(Pen != null) {
                return Pen.IsDependToOutput(flags);
            }
            else {
                return context.FindDefaultPen().IsDependToOutput(flags);
            }
        }
    }
}
